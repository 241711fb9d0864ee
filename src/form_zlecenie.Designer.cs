namespace TALTAREL
{
	partial class form_zlecenie
	{
		/// <summary>
		/// Zwalnianie wszystkich używanych zasobów.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Kod generowany przez Projektanta formularzy systemu Windows

		/// <summary>
		/// Wymagana metoda obsługi projektanta — nie należy modyfikować
		/// zawartość tej metody z edytorem kodu.
		/// </summary>
		private void InitializeComponent()
		{
            this.gb_pacj = new System.Windows.Forms.GroupBox();
            this.rt_pcj_opis = new System.Windows.Forms.RichTextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tb_miasto = new System.Windows.Forms.TextBox();
            this.tb_data_ur = new System.Windows.Forms.MaskedTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_kodp = new System.Windows.Forms.TextBox();
            this.tb_adres = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_telefon = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_email2 = new System.Windows.Forms.TextBox();
            this.tb_telefon2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_nazwisko2 = new System.Windows.Forms.TextBox();
            this.tb_imie2 = new System.Windows.Forms.TextBox();
            this.tb_pesel2 = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_email3 = new System.Windows.Forms.TextBox();
            this.tb_telefon3 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_nazwisko3 = new System.Windows.Forms.TextBox();
            this.tb_imie3 = new System.Windows.Forms.TextBox();
            this.tb_pesel3 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ch_Z2 = new System.Windows.Forms.CheckBox();
            this.lb_RODO = new System.Windows.Forms.LinkLabel();
            this.ch_Z1 = new System.Windows.Forms.CheckBox();
            this.ch_A = new System.Windows.Forms.CheckBox();
            this.ch_T = new System.Windows.Forms.CheckBox();
            this.ch_S = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.ch_P = new System.Windows.Forms.CheckBox();
            this.ch_C = new System.Windows.Forms.CheckBox();
            this.ch_B = new System.Windows.Forms.CheckBox();
            this.ch_E = new System.Windows.Forms.CheckBox();
            this.lb_kod = new System.Windows.Forms.Label();
            this.tb_nazwisko = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_imie = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_pesel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gb_zlec = new System.Windows.Forms.GroupBox();
            this.lb_jest = new System.Windows.Forms.Label();
            this.lab_jest = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_lekarz = new System.Windows.Forms.Label();
            this.tb_z1 = new System.Windows.Forms.TextBox();
            this.tb_z2 = new System.Windows.Forms.TextBox();
            this.lab_status = new System.Windows.Forms.Label();
            this.lab_data = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_zlecenie = new System.Windows.Forms.Label();
            this.gb_wiz_opis = new System.Windows.Forms.GroupBox();
            this.rt_wiz_opis = new System.Windows.Forms.RichTextBox();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.spc_det = new System.Windows.Forms.SplitContainer();
            this.gb_akt = new System.Windows.Forms.GroupBox();
            this.lb_szab = new System.Windows.Forms.LinkLabel();
            this.rt_akt = new System.Windows.Forms.RichTextBox();
            this.bt_add = new System.Windows.Forms.Button();
            this.gb_usl = new System.Windows.Forms.GroupBox();
            this.lb_del = new System.Windows.Forms.LinkLabel();
            this.lb_dod = new System.Windows.Forms.LinkLabel();
            this.grid3 = new System.Windows.Forms.DataGridView();
            this.gb_hist = new System.Windows.Forms.GroupBox();
            this.spc_hist = new System.Windows.Forms.SplitContainer();
            this.pn_hist = new System.Windows.Forms.Panel();
            this.gb_zal = new System.Windows.Forms.GroupBox();
            this.rt_zal = new System.Windows.Forms.RichTextBox();
            this.ch_dets = new System.Windows.Forms.CheckBox();
            this.bt_doks_p = new System.Windows.Forms.Button();
            this.bt_doks_z = new System.Windows.Forms.Button();
            this.b_histz = new System.Windows.Forms.GroupBox();
            this.grid_h = new System.Windows.Forms.DataGridView();
            this.bt_zak = new System.Windows.Forms.Button();
            this.gb_pacj.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gb_zlec.SuspendLayout();
            this.gb_wiz_opis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_det)).BeginInit();
            this.spc_det.Panel1.SuspendLayout();
            this.spc_det.Panel2.SuspendLayout();
            this.spc_det.SuspendLayout();
            this.gb_akt.SuspendLayout();
            this.gb_usl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid3)).BeginInit();
            this.gb_hist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_hist)).BeginInit();
            this.spc_hist.Panel1.SuspendLayout();
            this.spc_hist.Panel2.SuspendLayout();
            this.spc_hist.SuspendLayout();
            this.gb_zal.SuspendLayout();
            this.b_histz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_h)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_pacj
            // 
            this.gb_pacj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_pacj.Controls.Add(this.rt_pcj_opis);
            this.gb_pacj.Controls.Add(this.tabControl1);
            this.gb_pacj.Controls.Add(this.lb_kod);
            this.gb_pacj.Controls.Add(this.tb_nazwisko);
            this.gb_pacj.Controls.Add(this.label5);
            this.gb_pacj.Controls.Add(this.tb_imie);
            this.gb_pacj.Controls.Add(this.label4);
            this.gb_pacj.Controls.Add(this.tb_pesel);
            this.gb_pacj.Controls.Add(this.label2);
            this.gb_pacj.Location = new System.Drawing.Point(355, 5);
            this.gb_pacj.Name = "gb_pacj";
            this.gb_pacj.Size = new System.Drawing.Size(622, 137);
            this.gb_pacj.TabIndex = 11;
            this.gb_pacj.TabStop = false;
            this.gb_pacj.Text = "Pacjent";
            // 
            // rt_pcj_opis
            // 
            this.rt_pcj_opis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_pcj_opis.Location = new System.Drawing.Point(10, 86);
            this.rt_pcj_opis.Name = "rt_pcj_opis";
            this.rt_pcj_opis.Size = new System.Drawing.Size(225, 43);
            this.rt_pcj_opis.TabIndex = 43;
            this.rt_pcj_opis.Text = "";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(247, 9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(369, 124);
            this.tabControl1.TabIndex = 42;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tb_miasto);
            this.tabPage1.Controls.Add(this.tb_data_ur);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.tb_kodp);
            this.tabPage1.Controls.Add(this.tb_adres);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.tb_telefon);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.tb_email);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(361, 98);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dane adresowe";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tb_miasto
            // 
            this.tb_miasto.Location = new System.Drawing.Point(189, 6);
            this.tb_miasto.MaxLength = 60;
            this.tb_miasto.Name = "tb_miasto";
            this.tb_miasto.Size = new System.Drawing.Size(149, 20);
            this.tb_miasto.TabIndex = 27;
            // 
            // tb_data_ur
            // 
            this.tb_data_ur.Location = new System.Drawing.Point(271, 52);
            this.tb_data_ur.Mask = "0000-00-00";
            this.tb_data_ur.Name = "tb_data_ur";
            this.tb_data_ur.Size = new System.Drawing.Size(67, 20);
            this.tb_data_ur.TabIndex = 37;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(145, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(38, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Miasto";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "Adres";
            // 
            // tb_kodp
            // 
            this.tb_kodp.Location = new System.Drawing.Point(72, 6);
            this.tb_kodp.MaxLength = 6;
            this.tb_kodp.Name = "tb_kodp";
            this.tb_kodp.Size = new System.Drawing.Size(67, 20);
            this.tb_kodp.TabIndex = 26;
            // 
            // tb_adres
            // 
            this.tb_adres.Location = new System.Drawing.Point(72, 29);
            this.tb_adres.MaxLength = 60;
            this.tb_adres.Name = "tb_adres";
            this.tb_adres.Size = new System.Drawing.Size(266, 20);
            this.tb_adres.TabIndex = 28;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(191, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Data urodzenia";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 32;
            this.label14.Text = "Kod poczt.";
            // 
            // tb_telefon
            // 
            this.tb_telefon.Location = new System.Drawing.Point(72, 52);
            this.tb_telefon.Name = "tb_telefon";
            this.tb_telefon.Size = new System.Drawing.Size(100, 20);
            this.tb_telefon.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Telefon";
            // 
            // tb_email
            // 
            this.tb_email.Location = new System.Drawing.Point(72, 75);
            this.tb_email.Name = "tb_email";
            this.tb_email.Size = new System.Drawing.Size(100, 20);
            this.tb_email.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Email";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.tb_email2);
            this.tabPage3.Controls.Add(this.tb_telefon2);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.tb_nazwisko2);
            this.tabPage3.Controls.Add(this.tb_imie2);
            this.tabPage3.Controls.Add(this.tb_pesel2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(361, 98);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Osoba upow.1";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(166, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "Email";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 76);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Telefon";
            // 
            // tb_email2
            // 
            this.tb_email2.Location = new System.Drawing.Point(204, 73);
            this.tb_email2.Name = "tb_email2";
            this.tb_email2.Size = new System.Drawing.Size(154, 20);
            this.tb_email2.TabIndex = 15;
            // 
            // tb_telefon2
            // 
            this.tb_telefon2.Location = new System.Drawing.Point(58, 73);
            this.tb_telefon2.Name = "tb_telefon2";
            this.tb_telefon2.Size = new System.Drawing.Size(100, 20);
            this.tb_telefon2.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(145, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Nazwisko";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Imię";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 13);
            this.label17.TabIndex = 11;
            this.label17.Text = "PESEL";
            // 
            // tb_nazwisko2
            // 
            this.tb_nazwisko2.Location = new System.Drawing.Point(204, 28);
            this.tb_nazwisko2.Name = "tb_nazwisko2";
            this.tb_nazwisko2.Size = new System.Drawing.Size(154, 20);
            this.tb_nazwisko2.TabIndex = 10;
            // 
            // tb_imie2
            // 
            this.tb_imie2.Location = new System.Drawing.Point(35, 28);
            this.tb_imie2.Name = "tb_imie2";
            this.tb_imie2.Size = new System.Drawing.Size(100, 20);
            this.tb_imie2.TabIndex = 9;
            // 
            // tb_pesel2
            // 
            this.tb_pesel2.Location = new System.Drawing.Point(58, 5);
            this.tb_pesel2.Name = "tb_pesel2";
            this.tb_pesel2.Size = new System.Drawing.Size(100, 20);
            this.tb_pesel2.TabIndex = 8;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.tb_email3);
            this.tabPage4.Controls.Add(this.tb_telefon3);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.tb_nazwisko3);
            this.tabPage4.Controls.Add(this.tb_imie3);
            this.tabPage4.Controls.Add(this.tb_pesel3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(361, 98);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Osoba upow.2";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(166, 76);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 27;
            this.label9.Text = "Email";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 76);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Telefon";
            // 
            // tb_email3
            // 
            this.tb_email3.Location = new System.Drawing.Point(204, 73);
            this.tb_email3.Name = "tb_email3";
            this.tb_email3.Size = new System.Drawing.Size(154, 20);
            this.tb_email3.TabIndex = 25;
            // 
            // tb_telefon3
            // 
            this.tb_telefon3.Location = new System.Drawing.Point(58, 73);
            this.tb_telefon3.Name = "tb_telefon3";
            this.tb_telefon3.Size = new System.Drawing.Size(100, 20);
            this.tb_telefon3.TabIndex = 24;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(145, 32);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 13);
            this.label20.TabIndex = 23;
            this.label20.Text = "Nazwisko";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(3, 31);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(26, 13);
            this.label21.TabIndex = 22;
            this.label21.Text = "Imię";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 13);
            this.label22.TabIndex = 21;
            this.label22.Text = "PESEL";
            // 
            // tb_nazwisko3
            // 
            this.tb_nazwisko3.Location = new System.Drawing.Point(204, 28);
            this.tb_nazwisko3.Name = "tb_nazwisko3";
            this.tb_nazwisko3.Size = new System.Drawing.Size(154, 20);
            this.tb_nazwisko3.TabIndex = 20;
            // 
            // tb_imie3
            // 
            this.tb_imie3.Location = new System.Drawing.Point(35, 28);
            this.tb_imie3.Name = "tb_imie3";
            this.tb_imie3.Size = new System.Drawing.Size(100, 20);
            this.tb_imie3.TabIndex = 19;
            // 
            // tb_pesel3
            // 
            this.tb_pesel3.Location = new System.Drawing.Point(58, 5);
            this.tb_pesel3.Name = "tb_pesel3";
            this.tb_pesel3.Size = new System.Drawing.Size(100, 20);
            this.tb_pesel3.TabIndex = 18;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ch_Z2);
            this.tabPage2.Controls.Add(this.lb_RODO);
            this.tabPage2.Controls.Add(this.ch_Z1);
            this.tabPage2.Controls.Add(this.ch_A);
            this.tabPage2.Controls.Add(this.ch_T);
            this.tabPage2.Controls.Add(this.ch_S);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.ch_P);
            this.tabPage2.Controls.Add(this.ch_C);
            this.tabPage2.Controls.Add(this.ch_B);
            this.tabPage2.Controls.Add(this.ch_E);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(361, 98);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "RODO";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ch_Z2
            // 
            this.ch_Z2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_Z2.AutoSize = true;
            this.ch_Z2.Location = new System.Drawing.Point(61, 73);
            this.ch_Z2.Name = "ch_Z2";
            this.ch_Z2.Size = new System.Drawing.Size(271, 17);
            this.ch_Z2.TabIndex = 239;
            this.ch_Z2.Text = "zgoda na wykorzystanie zdjęć w celach naukowych";
            this.ch_Z2.UseVisualStyleBackColor = true;
            // 
            // lb_RODO
            // 
            this.lb_RODO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_RODO.AutoSize = true;
            this.lb_RODO.Location = new System.Drawing.Point(6, 58);
            this.lb_RODO.Name = "lb_RODO";
            this.lb_RODO.Size = new System.Drawing.Size(41, 13);
            this.lb_RODO.TabIndex = 240;
            this.lb_RODO.TabStop = true;
            this.lb_RODO.Text = "wydruk";
            // 
            // ch_Z1
            // 
            this.ch_Z1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_Z1.AutoSize = true;
            this.ch_Z1.Location = new System.Drawing.Point(61, 57);
            this.ch_Z1.Name = "ch_Z1";
            this.ch_Z1.Size = new System.Drawing.Size(236, 17);
            this.ch_Z1.TabIndex = 238;
            this.ch_Z1.Text = "zgoda na wykonywanie i otrzymywanie zdjęć";
            this.ch_Z1.UseVisualStyleBackColor = true;
            // 
            // ch_A
            // 
            this.ch_A.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_A.AutoSize = true;
            this.ch_A.Location = new System.Drawing.Point(61, 5);
            this.ch_A.Name = "ch_A";
            this.ch_A.Size = new System.Drawing.Size(107, 17);
            this.ch_A.TabIndex = 229;
            this.ch_A.Text = "A - przetwarzanie";
            this.ch_A.UseVisualStyleBackColor = true;
            // 
            // ch_T
            // 
            this.ch_T.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_T.AutoSize = true;
            this.ch_T.Location = new System.Drawing.Point(240, 21);
            this.ch_T.Name = "ch_T";
            this.ch_T.Size = new System.Drawing.Size(62, 17);
            this.ch_T.TabIndex = 233;
            this.ch_T.Text = "Telefon";
            this.ch_T.UseVisualStyleBackColor = true;
            // 
            // ch_S
            // 
            this.ch_S.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_S.AutoSize = true;
            this.ch_S.Location = new System.Drawing.Point(304, 21);
            this.ch_S.Name = "ch_S";
            this.ch_S.Size = new System.Drawing.Size(49, 17);
            this.ch_S.TabIndex = 234;
            this.ch_S.Text = "SMS";
            this.ch_S.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(198, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(158, 13);
            this.label11.TabIndex = 237;
            this.label11.Text = "Zaakceptowane formy kontaktu";
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(5, 6);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 13);
            this.label30.TabIndex = 232;
            this.label30.Text = "Zgoda na";
            // 
            // ch_P
            // 
            this.ch_P.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_P.AutoSize = true;
            this.ch_P.Location = new System.Drawing.Point(294, 37);
            this.ch_P.Name = "ch_P";
            this.ch_P.Size = new System.Drawing.Size(59, 17);
            this.ch_P.TabIndex = 236;
            this.ch_P.Text = "Poczta";
            this.ch_P.UseVisualStyleBackColor = true;
            // 
            // ch_C
            // 
            this.ch_C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_C.AutoSize = true;
            this.ch_C.Location = new System.Drawing.Point(61, 37);
            this.ch_C.Name = "ch_C";
            this.ch_C.Size = new System.Drawing.Size(144, 17);
            this.ch_C.TabIndex = 231;
            this.ch_C.Text = "C - marketing zewnętrzny";
            this.ch_C.UseVisualStyleBackColor = true;
            // 
            // ch_B
            // 
            this.ch_B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_B.AutoSize = true;
            this.ch_B.Location = new System.Drawing.Point(61, 21);
            this.ch_B.Name = "ch_B";
            this.ch_B.Size = new System.Drawing.Size(147, 17);
            this.ch_B.TabIndex = 230;
            this.ch_B.Text = "B - marketing wewnętrzny";
            this.ch_B.UseVisualStyleBackColor = true;
            // 
            // ch_E
            // 
            this.ch_E.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_E.AutoSize = true;
            this.ch_E.Location = new System.Drawing.Point(240, 37);
            this.ch_E.Name = "ch_E";
            this.ch_E.Size = new System.Drawing.Size(51, 17);
            this.ch_E.TabIndex = 235;
            this.ch_E.Text = "Email";
            this.ch_E.UseVisualStyleBackColor = true;
            // 
            // lb_kod
            // 
            this.lb_kod.AutoSize = true;
            this.lb_kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_kod.Location = new System.Drawing.Point(179, 12);
            this.lb_kod.Name = "lb_kod";
            this.lb_kod.Size = new System.Drawing.Size(28, 24);
            this.lb_kod.TabIndex = 40;
            this.lb_kod.Text = "---";
            this.lb_kod.TextChanged += new System.EventHandler(this.lb_kod_TextChanged);
            // 
            // tb_nazwisko
            // 
            this.tb_nazwisko.Location = new System.Drawing.Point(74, 61);
            this.tb_nazwisko.Name = "tb_nazwisko";
            this.tb_nazwisko.ReadOnly = true;
            this.tb_nazwisko.Size = new System.Drawing.Size(161, 20);
            this.tb_nazwisko.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Nazwisko";
            // 
            // tb_imie
            // 
            this.tb_imie.Location = new System.Drawing.Point(74, 38);
            this.tb_imie.Name = "tb_imie";
            this.tb_imie.ReadOnly = true;
            this.tb_imie.Size = new System.Drawing.Size(100, 20);
            this.tb_imie.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Imię";
            // 
            // tb_pesel
            // 
            this.tb_pesel.Location = new System.Drawing.Point(74, 15);
            this.tb_pesel.Name = "tb_pesel";
            this.tb_pesel.ReadOnly = true;
            this.tb_pesel.Size = new System.Drawing.Size(100, 20);
            this.tb_pesel.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "PESEL";
            // 
            // gb_zlec
            // 
            this.gb_zlec.Controls.Add(this.lb_jest);
            this.gb_zlec.Controls.Add(this.lab_jest);
            this.gb_zlec.Controls.Add(this.label1);
            this.gb_zlec.Controls.Add(this.lab_lekarz);
            this.gb_zlec.Controls.Add(this.tb_z1);
            this.gb_zlec.Controls.Add(this.tb_z2);
            this.gb_zlec.Controls.Add(this.lab_status);
            this.gb_zlec.Controls.Add(this.lab_data);
            this.gb_zlec.Controls.Add(this.label3);
            this.gb_zlec.Controls.Add(this.lab_zlecenie);
            this.gb_zlec.Location = new System.Drawing.Point(6, 5);
            this.gb_zlec.Name = "gb_zlec";
            this.gb_zlec.Size = new System.Drawing.Size(343, 137);
            this.gb_zlec.TabIndex = 12;
            this.gb_zlec.TabStop = false;
            this.gb_zlec.Text = "Konsultacja - Zlecenie";
            // 
            // lb_jest
            // 
            this.lb_jest.AutoSize = true;
            this.lb_jest.Location = new System.Drawing.Point(15, 62);
            this.lb_jest.Name = "lb_jest";
            this.lb_jest.Size = new System.Drawing.Size(23, 13);
            this.lb_jest.TabIndex = 50;
            this.lb_jest.Text = "jest";
            this.lb_jest.Visible = false;
            // 
            // lab_jest
            // 
            this.lab_jest.AutoSize = true;
            this.lab_jest.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_jest.ForeColor = System.Drawing.Color.Red;
            this.lab_jest.Location = new System.Drawing.Point(44, 58);
            this.lab_jest.Name = "lab_jest";
            this.lab_jest.Size = new System.Drawing.Size(146, 20);
            this.lab_jest.TabIndex = 49;
            this.lab_jest.Text = "Czerwony Kapturek";
            this.lab_jest.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Lekarz";
            // 
            // lab_lekarz
            // 
            this.lab_lekarz.AutoSize = true;
            this.lab_lekarz.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_lekarz.Location = new System.Drawing.Point(44, 36);
            this.lab_lekarz.Name = "lab_lekarz";
            this.lab_lekarz.Size = new System.Drawing.Size(146, 20);
            this.lab_lekarz.TabIndex = 47;
            this.lab_lekarz.Text = "Czerwony Kapturek";
            // 
            // tb_z1
            // 
            this.tb_z1.Location = new System.Drawing.Point(6, 88);
            this.tb_z1.Name = "tb_z1";
            this.tb_z1.ReadOnly = true;
            this.tb_z1.Size = new System.Drawing.Size(331, 20);
            this.tb_z1.TabIndex = 46;
            // 
            // tb_z2
            // 
            this.tb_z2.Location = new System.Drawing.Point(6, 111);
            this.tb_z2.Name = "tb_z2";
            this.tb_z2.ReadOnly = true;
            this.tb_z2.Size = new System.Drawing.Size(331, 20);
            this.tb_z2.TabIndex = 45;
            // 
            // lab_status
            // 
            this.lab_status.AutoSize = true;
            this.lab_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_status.ForeColor = System.Drawing.Color.Red;
            this.lab_status.Location = new System.Drawing.Point(225, 13);
            this.lab_status.Name = "lab_status";
            this.lab_status.Size = new System.Drawing.Size(55, 20);
            this.lab_status.TabIndex = 44;
            this.lab_status.Text = "w toku";
            // 
            // lab_data
            // 
            this.lab_data.AutoSize = true;
            this.lab_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_data.Location = new System.Drawing.Point(120, 12);
            this.lab_data.Name = "lab_data";
            this.lab_data.Size = new System.Drawing.Size(102, 24);
            this.lab_data.TabIndex = 43;
            this.lab_data.Text = "1410-07-15";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(84, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "z dnia:";
            // 
            // lab_zlecenie
            // 
            this.lab_zlecenie.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_zlecenie.Location = new System.Drawing.Point(6, 12);
            this.lab_zlecenie.Name = "lab_zlecenie";
            this.lab_zlecenie.Size = new System.Drawing.Size(77, 24);
            this.lab_zlecenie.TabIndex = 41;
            this.lab_zlecenie.Text = "999999";
            this.lab_zlecenie.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lab_zlecenie.TextChanged += new System.EventHandler(this.lab_zlecenie_TextChanged);
            // 
            // gb_wiz_opis
            // 
            this.gb_wiz_opis.Controls.Add(this.rt_wiz_opis);
            this.gb_wiz_opis.Location = new System.Drawing.Point(6, 148);
            this.gb_wiz_opis.Name = "gb_wiz_opis";
            this.gb_wiz_opis.Size = new System.Drawing.Size(343, 100);
            this.gb_wiz_opis.TabIndex = 13;
            this.gb_wiz_opis.TabStop = false;
            this.gb_wiz_opis.Text = "Opis wstępny (grafk)";
            // 
            // rt_wiz_opis
            // 
            this.rt_wiz_opis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_wiz_opis.Location = new System.Drawing.Point(3, 16);
            this.rt_wiz_opis.Name = "rt_wiz_opis";
            this.rt_wiz_opis.ReadOnly = true;
            this.rt_wiz_opis.Size = new System.Drawing.Size(337, 81);
            this.rt_wiz_opis.TabIndex = 0;
            this.rt_wiz_opis.Text = "";
            // 
            // spc_main
            // 
            this.spc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_main.Location = new System.Drawing.Point(9, 256);
            this.spc_main.Name = "spc_main";
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.spc_det);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.gb_hist);
            this.spc_main.Size = new System.Drawing.Size(968, 471);
            this.spc_main.SplitterDistance = 322;
            this.spc_main.TabIndex = 14;
            // 
            // spc_det
            // 
            this.spc_det.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_det.Location = new System.Drawing.Point(0, 0);
            this.spc_det.Name = "spc_det";
            this.spc_det.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_det.Panel1
            // 
            this.spc_det.Panel1.Controls.Add(this.gb_akt);
            // 
            // spc_det.Panel2
            // 
            this.spc_det.Panel2.Controls.Add(this.gb_usl);
            this.spc_det.Size = new System.Drawing.Size(322, 471);
            this.spc_det.SplitterDistance = 245;
            this.spc_det.TabIndex = 0;
            // 
            // gb_akt
            // 
            this.gb_akt.Controls.Add(this.lb_szab);
            this.gb_akt.Controls.Add(this.rt_akt);
            this.gb_akt.Controls.Add(this.bt_add);
            this.gb_akt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_akt.Location = new System.Drawing.Point(0, 0);
            this.gb_akt.Name = "gb_akt";
            this.gb_akt.Size = new System.Drawing.Size(322, 245);
            this.gb_akt.TabIndex = 0;
            this.gb_akt.TabStop = false;
            this.gb_akt.Text = "Notatka";
            // 
            // lb_szab
            // 
            this.lb_szab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_szab.AutoSize = true;
            this.lb_szab.Location = new System.Drawing.Point(5, 220);
            this.lb_szab.Name = "lb_szab";
            this.lb_szab.Size = new System.Drawing.Size(115, 13);
            this.lb_szab.TabIndex = 2;
            this.lb_szab.TabStop = true;
            this.lb_szab.Text = "pobierz szablon notatki";
            this.lb_szab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_szab_LinkClicked);
            // 
            // rt_akt
            // 
            this.rt_akt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_akt.Location = new System.Drawing.Point(-1, 14);
            this.rt_akt.Name = "rt_akt";
            this.rt_akt.Size = new System.Drawing.Size(320, 195);
            this.rt_akt.TabIndex = 0;
            this.rt_akt.Text = "";
            this.rt_akt.TextChanged += new System.EventHandler(this.rt_akt_TextChanged);
            // 
            // bt_add
            // 
            this.bt_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_add.Location = new System.Drawing.Point(241, 215);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(75, 23);
            this.bt_add.TabIndex = 1;
            this.bt_add.Text = ">>>>";
            this.bt_add.UseVisualStyleBackColor = true;
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // gb_usl
            // 
            this.gb_usl.Controls.Add(this.lb_del);
            this.gb_usl.Controls.Add(this.lb_dod);
            this.gb_usl.Controls.Add(this.grid3);
            this.gb_usl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_usl.Location = new System.Drawing.Point(0, 0);
            this.gb_usl.Name = "gb_usl";
            this.gb_usl.Size = new System.Drawing.Size(322, 222);
            this.gb_usl.TabIndex = 1;
            this.gb_usl.TabStop = false;
            this.gb_usl.Text = "Lista usług / procedur";
            // 
            // lb_del
            // 
            this.lb_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_del.AutoSize = true;
            this.lb_del.Location = new System.Drawing.Point(80, 200);
            this.lb_del.Name = "lb_del";
            this.lb_del.Size = new System.Drawing.Size(60, 13);
            this.lb_del.TabIndex = 4;
            this.lb_del.TabStop = true;
            this.lb_del.Text = "Usuń z listy";
            this.lb_del.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_del_LinkClicked);
            // 
            // lb_dod
            // 
            this.lb_dod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_dod.AutoSize = true;
            this.lb_dod.Location = new System.Drawing.Point(3, 200);
            this.lb_dod.Name = "lb_dod";
            this.lb_dod.Size = new System.Drawing.Size(71, 13);
            this.lb_dod.TabIndex = 3;
            this.lb_dod.TabStop = true;
            this.lb_dod.Text = "Dodaj usługę";
            this.lb_dod.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_dod_LinkClicked);
            // 
            // grid3
            // 
            this.grid3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grid3.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid3.Location = new System.Drawing.Point(3, 15);
            this.grid3.Name = "grid3";
            this.grid3.Size = new System.Drawing.Size(316, 177);
            this.grid3.TabIndex = 2;
            this.grid3.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid3_RowEnter);
            // 
            // gb_hist
            // 
            this.gb_hist.Controls.Add(this.spc_hist);
            this.gb_hist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_hist.Location = new System.Drawing.Point(0, 0);
            this.gb_hist.Name = "gb_hist";
            this.gb_hist.Size = new System.Drawing.Size(642, 471);
            this.gb_hist.TabIndex = 0;
            this.gb_hist.TabStop = false;
            this.gb_hist.Text = "Historia pacjenta";
            // 
            // spc_hist
            // 
            this.spc_hist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_hist.Location = new System.Drawing.Point(3, 16);
            this.spc_hist.Name = "spc_hist";
            this.spc_hist.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_hist.Panel1
            // 
            this.spc_hist.Panel1.Controls.Add(this.pn_hist);
            // 
            // spc_hist.Panel2
            // 
            this.spc_hist.Panel2.Controls.Add(this.gb_zal);
            this.spc_hist.Size = new System.Drawing.Size(636, 452);
            this.spc_hist.SplitterDistance = 307;
            this.spc_hist.TabIndex = 0;
            // 
            // pn_hist
            // 
            this.pn_hist.AutoScroll = true;
            this.pn_hist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_hist.Location = new System.Drawing.Point(0, 0);
            this.pn_hist.Name = "pn_hist";
            this.pn_hist.Size = new System.Drawing.Size(636, 307);
            this.pn_hist.TabIndex = 0;
            // 
            // gb_zal
            // 
            this.gb_zal.Controls.Add(this.rt_zal);
            this.gb_zal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_zal.Location = new System.Drawing.Point(0, 0);
            this.gb_zal.Name = "gb_zal";
            this.gb_zal.Size = new System.Drawing.Size(636, 141);
            this.gb_zal.TabIndex = 0;
            this.gb_zal.TabStop = false;
            this.gb_zal.Text = "Zalecenia";
            // 
            // rt_zal
            // 
            this.rt_zal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_zal.Location = new System.Drawing.Point(3, 16);
            this.rt_zal.Name = "rt_zal";
            this.rt_zal.Size = new System.Drawing.Size(630, 122);
            this.rt_zal.TabIndex = 1;
            this.rt_zal.Text = "";
            // 
            // ch_dets
            // 
            this.ch_dets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ch_dets.AutoSize = true;
            this.ch_dets.Location = new System.Drawing.Point(821, 238);
            this.ch_dets.Name = "ch_dets";
            this.ch_dets.Size = new System.Drawing.Size(153, 17);
            this.ch_dets.TabIndex = 15;
            this.ch_dets.Text = "historia w rozbiciu na wpisy";
            this.ch_dets.UseVisualStyleBackColor = true;
            this.ch_dets.CheckedChanged += new System.EventHandler(this.ch_dets_CheckedChanged);
            // 
            // bt_doks_p
            // 
            this.bt_doks_p.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_doks_p.FlatAppearance.BorderSize = 0;
            this.bt_doks_p.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_doks_p.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_doks_p.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_doks_p.Location = new System.Drawing.Point(355, 148);
            this.bt_doks_p.Name = "bt_doks_p";
            this.bt_doks_p.Size = new System.Drawing.Size(174, 23);
            this.bt_doks_p.TabIndex = 113;
            this.bt_doks_p.Text = "Wszystkie dokumenty pacjenta";
            this.bt_doks_p.UseVisualStyleBackColor = false;
            this.bt_doks_p.Visible = false;
            this.bt_doks_p.Click += new System.EventHandler(this.bt_doks_p_Click);
            // 
            // bt_doks_z
            // 
            this.bt_doks_z.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_doks_z.FlatAppearance.BorderSize = 0;
            this.bt_doks_z.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_doks_z.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_doks_z.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_doks_z.Location = new System.Drawing.Point(355, 177);
            this.bt_doks_z.Name = "bt_doks_z";
            this.bt_doks_z.Size = new System.Drawing.Size(174, 23);
            this.bt_doks_z.TabIndex = 114;
            this.bt_doks_z.Text = "Dokumenty bieżącego zlecenia";
            this.bt_doks_z.UseVisualStyleBackColor = false;
            this.bt_doks_z.Visible = false;
            this.bt_doks_z.Click += new System.EventHandler(this.bt_doks_z_Click);
            // 
            // b_histz
            // 
            this.b_histz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_histz.Controls.Add(this.grid_h);
            this.b_histz.Location = new System.Drawing.Point(602, 148);
            this.b_histz.Name = "b_histz";
            this.b_histz.Size = new System.Drawing.Size(375, 84);
            this.b_histz.TabIndex = 115;
            this.b_histz.TabStop = false;
            this.b_histz.Text = "Historia zleceń";
            // 
            // grid_h
            // 
            this.grid_h.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid_h.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_h.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_h.Location = new System.Drawing.Point(3, 16);
            this.grid_h.Name = "grid_h";
            this.grid_h.Size = new System.Drawing.Size(369, 65);
            this.grid_h.TabIndex = 1;
            // 
            // bt_zak
            // 
            this.bt_zak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_zak.BackColor = System.Drawing.Color.White;
            this.bt_zak.CausesValidation = false;
            this.bt_zak.Location = new System.Drawing.Point(738, 734);
            this.bt_zak.Name = "bt_zak";
            this.bt_zak.Size = new System.Drawing.Size(236, 23);
            this.bt_zak.TabIndex = 116;
            this.bt_zak.Text = "Zakończ - przekaż do rozliczenia w KASIE";
            this.bt_zak.UseVisualStyleBackColor = false;
            this.bt_zak.Click += new System.EventHandler(this.bt_zak_Click);
            // 
            // form_zlecenie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 761);
            this.Controls.Add(this.bt_zak);
            this.Controls.Add(this.b_histz);
            this.Controls.Add(this.bt_doks_z);
            this.Controls.Add(this.bt_doks_p);
            this.Controls.Add(this.ch_dets);
            this.Controls.Add(this.spc_main);
            this.Controls.Add(this.gb_wiz_opis);
            this.Controls.Add(this.gb_zlec);
            this.Controls.Add(this.gb_pacj);
            this.KeyPreview = true;
            this.Name = "form_zlecenie";
            this.Text = "KONSULTACJA - ZLECENIE";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_zlecenie_KeyPress);
            this.gb_pacj.ResumeLayout(false);
            this.gb_pacj.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.gb_zlec.ResumeLayout(false);
            this.gb_zlec.PerformLayout();
            this.gb_wiz_opis.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.spc_det.Panel1.ResumeLayout(false);
            this.spc_det.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_det)).EndInit();
            this.spc_det.ResumeLayout(false);
            this.gb_akt.ResumeLayout(false);
            this.gb_akt.PerformLayout();
            this.gb_usl.ResumeLayout(false);
            this.gb_usl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid3)).EndInit();
            this.gb_hist.ResumeLayout(false);
            this.spc_hist.Panel1.ResumeLayout(false);
            this.spc_hist.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_hist)).EndInit();
            this.spc_hist.ResumeLayout(false);
            this.gb_zal.ResumeLayout(false);
            this.b_histz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_h)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.GroupBox gb_pacj;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox tb_miasto;
        private System.Windows.Forms.MaskedTextBox tb_data_ur;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_kodp;
        private System.Windows.Forms.TextBox tb_adres;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_telefon;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox ch_Z2;
        private System.Windows.Forms.LinkLabel lb_RODO;
        private System.Windows.Forms.CheckBox ch_Z1;
        private System.Windows.Forms.CheckBox ch_A;
        private System.Windows.Forms.CheckBox ch_T;
        private System.Windows.Forms.CheckBox ch_S;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox ch_P;
        private System.Windows.Forms.CheckBox ch_C;
        private System.Windows.Forms.CheckBox ch_B;
        private System.Windows.Forms.CheckBox ch_E;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_email2;
        private System.Windows.Forms.TextBox tb_telefon2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_nazwisko2;
        private System.Windows.Forms.TextBox tb_imie2;
        private System.Windows.Forms.TextBox tb_pesel2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label lb_kod;
        private System.Windows.Forms.TextBox tb_nazwisko;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_imie;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_pesel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gb_zlec;
        private System.Windows.Forms.Label lab_lekarz;
        private System.Windows.Forms.TextBox tb_z1;
        private System.Windows.Forms.TextBox tb_z2;
        private System.Windows.Forms.Label lab_status;
        private System.Windows.Forms.Label lab_data;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_zlecenie;
        private System.Windows.Forms.RichTextBox rt_pcj_opis;
        private System.Windows.Forms.GroupBox gb_wiz_opis;
        private System.Windows.Forms.RichTextBox rt_wiz_opis;
        private System.Windows.Forms.Label lb_jest;
        private System.Windows.Forms.Label lab_jest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.GroupBox gb_akt;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.RichTextBox rt_akt;
        private System.Windows.Forms.GroupBox gb_hist;
        private System.Windows.Forms.Panel pn_hist;
        private System.Windows.Forms.CheckBox ch_dets;
        private System.Windows.Forms.Button bt_doks_p;
        private System.Windows.Forms.Button bt_doks_z;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_email3;
        private System.Windows.Forms.TextBox tb_telefon3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tb_nazwisko3;
        private System.Windows.Forms.TextBox tb_imie3;
        private System.Windows.Forms.TextBox tb_pesel3;
        private System.Windows.Forms.GroupBox b_histz;
        private System.Windows.Forms.DataGridView grid_h;
        private System.Windows.Forms.LinkLabel lb_szab;
        private System.Windows.Forms.GroupBox gb_usl;
        private System.Windows.Forms.SplitContainer spc_det;
        private System.Windows.Forms.DataGridView grid3;
        private System.Windows.Forms.LinkLabel lb_del;
        private System.Windows.Forms.LinkLabel lb_dod;
        private System.Windows.Forms.SplitContainer spc_hist;
        private System.Windows.Forms.GroupBox gb_zal;
        private System.Windows.Forms.RichTextBox rt_zal;
        private System.Windows.Forms.Button bt_zak;
    }
}

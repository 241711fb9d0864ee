namespace TALTAREL
{
    partial class form_wizyta
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbc_9 = new System.Windows.Forms.RadioButton();
            this.rbc_8 = new System.Windows.Forms.RadioButton();
            this.rbc_7 = new System.Windows.Forms.RadioButton();
            this.rbc_6 = new System.Windows.Forms.RadioButton();
            this.rbc_5 = new System.Windows.Forms.RadioButton();
            this.rbc_4 = new System.Windows.Forms.RadioButton();
            this.rbc_3 = new System.Windows.Forms.RadioButton();
            this.rbc_2 = new System.Windows.Forms.RadioButton();
            this.rbc_1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_data = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_godzina = new System.Windows.Forms.Label();
            this.lb_prac0 = new System.Windows.Forms.Label();
            this.lb_prac = new System.Windows.Forms.Label();
            this.lb_round = new System.Windows.Forms.LinkLabel();
            this.gb_graf = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ch_tw = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rb_ZB = new System.Windows.Forms.RadioButton();
            this.rb_KS = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rb_K = new System.Windows.Forms.RadioButton();
            this.rb_P = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.lb_add_60 = new System.Windows.Forms.LinkLabel();
            this.lb_add_10 = new System.Windows.Forms.LinkLabel();
            this.lb_add_5 = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbt_2 = new System.Windows.Forms.RadioButton();
            this.rbt_6 = new System.Windows.Forms.RadioButton();
            this.rbt_5 = new System.Windows.Forms.RadioButton();
            this.rbt_4 = new System.Windows.Forms.RadioButton();
            this.rbt_3 = new System.Windows.Forms.RadioButton();
            this.rbt_1 = new System.Windows.Forms.RadioButton();
            this.tb_czas = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gb_stan = new System.Windows.Forms.GroupBox();
            this.gb_pacj = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tb_miasto = new System.Windows.Forms.TextBox();
            this.tb_data_ur = new System.Windows.Forms.MaskedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_adres = new System.Windows.Forms.TextBox();
            this.tb_kodp = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lb_RODO = new System.Windows.Forms.LinkLabel();
            this.ch_Z2 = new System.Windows.Forms.CheckBox();
            this.ch_Z1 = new System.Windows.Forms.CheckBox();
            this.ch_A = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ch_P = new System.Windows.Forms.CheckBox();
            this.ch_B = new System.Windows.Forms.CheckBox();
            this.ch_E = new System.Windows.Forms.CheckBox();
            this.ch_C = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.ch_S = new System.Windows.Forms.CheckBox();
            this.ch_T = new System.Windows.Forms.CheckBox();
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
            this.lb_clear = new System.Windows.Forms.LinkLabel();
            this.lb_conf = new System.Windows.Forms.LinkLabel();
            this.lb_kod = new System.Windows.Forms.Label();
            this.lb_seek = new System.Windows.Forms.LinkLabel();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_telefon = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_nazwisko = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_imie = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_pesel = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_save = new System.Windows.Forms.Button();
            this.gb_hist = new System.Windows.Forms.GroupBox();
            this.rt_hist = new System.Windows.Forms.RichTextBox();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.gb_seek = new System.Windows.Forms.GroupBox();
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.spc_hist = new System.Windows.Forms.SplitContainer();
            this.tb_info = new System.Windows.Forms.TextBox();
            this.bt_doks = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_email3 = new System.Windows.Forms.TextBox();
            this.tb_telefon3 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tb_nazwisko3 = new System.Windows.Forms.TextBox();
            this.tb_imie3 = new System.Windows.Forms.TextBox();
            this.tb_pesel3 = new System.Windows.Forms.TextBox();
            this.tbc_info = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.rt_opis = new System.Windows.Forms.RichTextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.rt_leki = new System.Windows.Forms.RichTextBox();
            this.rt_ucz = new System.Windows.Forms.RichTextBox();
            this.rt_inne = new System.Windows.Forms.RichTextBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.rt_info = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.gb_graf.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_stan.SuspendLayout();
            this.gb_pacj.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gb_hist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.gb_seek.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spc_hist)).BeginInit();
            this.spc_hist.Panel1.SuspendLayout();
            this.spc_hist.Panel2.SuspendLayout();
            this.spc_hist.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tbc_info.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.rbc_9);
            this.panel1.Controls.Add(this.rbc_8);
            this.panel1.Controls.Add(this.rbc_7);
            this.panel1.Controls.Add(this.rbc_6);
            this.panel1.Controls.Add(this.rbc_5);
            this.panel1.Controls.Add(this.rbc_4);
            this.panel1.Controls.Add(this.rbc_3);
            this.panel1.Controls.Add(this.rbc_2);
            this.panel1.Controls.Add(this.rbc_1);
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 211);
            this.panel1.TabIndex = 0;
            // 
            // rbc_9
            // 
            this.rbc_9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_9.Location = new System.Drawing.Point(3, 187);
            this.rbc_9.Name = "rbc_9";
            this.rbc_9.Size = new System.Drawing.Size(210, 17);
            this.rbc_9.TabIndex = 8;
            this.rbc_9.TabStop = true;
            this.rbc_9.Text = "radioButton9";
            this.rbc_9.UseVisualStyleBackColor = true;
            // 
            // rbc_8
            // 
            this.rbc_8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_8.Location = new System.Drawing.Point(3, 164);
            this.rbc_8.Name = "rbc_8";
            this.rbc_8.Size = new System.Drawing.Size(210, 17);
            this.rbc_8.TabIndex = 7;
            this.rbc_8.TabStop = true;
            this.rbc_8.Text = "radioButton8";
            this.rbc_8.UseVisualStyleBackColor = true;
            // 
            // rbc_7
            // 
            this.rbc_7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_7.Location = new System.Drawing.Point(3, 141);
            this.rbc_7.Name = "rbc_7";
            this.rbc_7.Size = new System.Drawing.Size(210, 17);
            this.rbc_7.TabIndex = 6;
            this.rbc_7.TabStop = true;
            this.rbc_7.Text = "radioButton7";
            this.rbc_7.UseVisualStyleBackColor = true;
            // 
            // rbc_6
            // 
            this.rbc_6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_6.Location = new System.Drawing.Point(3, 118);
            this.rbc_6.Name = "rbc_6";
            this.rbc_6.Size = new System.Drawing.Size(210, 17);
            this.rbc_6.TabIndex = 5;
            this.rbc_6.TabStop = true;
            this.rbc_6.Text = "radioButton6";
            this.rbc_6.UseVisualStyleBackColor = true;
            // 
            // rbc_5
            // 
            this.rbc_5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_5.Location = new System.Drawing.Point(3, 95);
            this.rbc_5.Name = "rbc_5";
            this.rbc_5.Size = new System.Drawing.Size(210, 17);
            this.rbc_5.TabIndex = 4;
            this.rbc_5.TabStop = true;
            this.rbc_5.Text = "radioButton5";
            this.rbc_5.UseVisualStyleBackColor = true;
            // 
            // rbc_4
            // 
            this.rbc_4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_4.Location = new System.Drawing.Point(3, 72);
            this.rbc_4.Name = "rbc_4";
            this.rbc_4.Size = new System.Drawing.Size(210, 17);
            this.rbc_4.TabIndex = 3;
            this.rbc_4.TabStop = true;
            this.rbc_4.Text = "radioButton4";
            this.rbc_4.UseVisualStyleBackColor = true;
            // 
            // rbc_3
            // 
            this.rbc_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_3.Location = new System.Drawing.Point(3, 49);
            this.rbc_3.Name = "rbc_3";
            this.rbc_3.Size = new System.Drawing.Size(210, 17);
            this.rbc_3.TabIndex = 2;
            this.rbc_3.TabStop = true;
            this.rbc_3.Text = "radioButton3";
            this.rbc_3.UseVisualStyleBackColor = true;
            // 
            // rbc_2
            // 
            this.rbc_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_2.Location = new System.Drawing.Point(3, 26);
            this.rbc_2.Name = "rbc_2";
            this.rbc_2.Size = new System.Drawing.Size(210, 17);
            this.rbc_2.TabIndex = 1;
            this.rbc_2.TabStop = true;
            this.rbc_2.Text = "radioButton2";
            this.rbc_2.UseVisualStyleBackColor = true;
            // 
            // rbc_1
            // 
            this.rbc_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbc_1.Location = new System.Drawing.Point(3, 3);
            this.rbc_1.Name = "rbc_1";
            this.rbc_1.Size = new System.Drawing.Size(210, 17);
            this.rbc_1.TabIndex = 0;
            this.rbc_1.TabStop = true;
            this.rbc_1.Text = "radioButton1";
            this.rbc_1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Data";
            // 
            // lb_data
            // 
            this.lb_data.AutoSize = true;
            this.lb_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_data.Location = new System.Drawing.Point(70, 16);
            this.lb_data.Name = "lb_data";
            this.lb_data.Size = new System.Drawing.Size(102, 24);
            this.lb_data.TabIndex = 2;
            this.lb_data.Text = "1410-07-15";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(7, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Godzina";
            // 
            // lb_godzina
            // 
            this.lb_godzina.AutoSize = true;
            this.lb_godzina.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_godzina.Location = new System.Drawing.Point(70, 40);
            this.lb_godzina.Name = "lb_godzina";
            this.lb_godzina.Size = new System.Drawing.Size(55, 24);
            this.lb_godzina.TabIndex = 4;
            this.lb_godzina.Text = "12:45";
            // 
            // lb_prac0
            // 
            this.lb_prac0.AutoSize = true;
            this.lb_prac0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_prac0.Location = new System.Drawing.Point(7, 70);
            this.lb_prac0.Name = "lb_prac0";
            this.lb_prac0.Size = new System.Drawing.Size(66, 13);
            this.lb_prac0.TabIndex = 5;
            this.lb_prac0.Text = "Pracownik";
            // 
            // lb_prac
            // 
            this.lb_prac.AutoSize = true;
            this.lb_prac.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_prac.Location = new System.Drawing.Point(70, 64);
            this.lb_prac.Name = "lb_prac";
            this.lb_prac.Size = new System.Drawing.Size(173, 24);
            this.lb_prac.TabIndex = 6;
            this.lb_prac.Text = "Czerwony Kapturek";
            // 
            // lb_round
            // 
            this.lb_round.AutoSize = true;
            this.lb_round.Location = new System.Drawing.Point(131, 45);
            this.lb_round.Name = "lb_round";
            this.lb_round.Size = new System.Drawing.Size(103, 13);
            this.lb_round.TabIndex = 7;
            this.lb_round.TabStop = true;
            this.lb_round.Text = "zaokrąglij do 5 minut";
            this.lb_round.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_round_LinkClicked);
            // 
            // gb_graf
            // 
            this.gb_graf.Controls.Add(this.label10);
            this.gb_graf.Controls.Add(this.ch_tw);
            this.gb_graf.Controls.Add(this.panel4);
            this.gb_graf.Controls.Add(this.label21);
            this.gb_graf.Controls.Add(this.panel3);
            this.gb_graf.Controls.Add(this.label20);
            this.gb_graf.Controls.Add(this.lb_add_60);
            this.gb_graf.Controls.Add(this.lb_add_10);
            this.gb_graf.Controls.Add(this.lb_add_5);
            this.gb_graf.Controls.Add(this.panel2);
            this.gb_graf.Controls.Add(this.tb_czas);
            this.gb_graf.Controls.Add(this.label9);
            this.gb_graf.Controls.Add(this.lb_data);
            this.gb_graf.Controls.Add(this.lb_round);
            this.gb_graf.Controls.Add(this.label1);
            this.gb_graf.Controls.Add(this.lb_prac);
            this.gb_graf.Controls.Add(this.label3);
            this.gb_graf.Controls.Add(this.lb_prac0);
            this.gb_graf.Controls.Add(this.lb_godzina);
            this.gb_graf.Location = new System.Drawing.Point(12, 12);
            this.gb_graf.Name = "gb_graf";
            this.gb_graf.Size = new System.Drawing.Size(624, 124);
            this.gb_graf.TabIndex = 8;
            this.gb_graf.TabStop = false;
            this.gb_graf.Text = "Grafik";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(425, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 38;
            this.label10.Text = "minut";
            // 
            // ch_tw
            // 
            this.ch_tw.AutoSize = true;
            this.ch_tw.Location = new System.Drawing.Point(529, 100);
            this.ch_tw.Name = "ch_tw";
            this.ch_tw.Size = new System.Drawing.Size(72, 17);
            this.ch_tw.TabIndex = 37;
            this.ch_tw.Text = "telewizyta";
            this.ch_tw.UseVisualStyleBackColor = true;
            this.ch_tw.CheckedChanged += new System.EventHandler(this.ch_tw_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.rb_ZB);
            this.panel4.Controls.Add(this.rb_KS);
            this.panel4.Location = new System.Drawing.Point(352, 93);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(148, 26);
            this.panel4.TabIndex = 36;
            // 
            // rb_ZB
            // 
            this.rb_ZB.AutoSize = true;
            this.rb_ZB.Location = new System.Drawing.Point(83, 4);
            this.rb_ZB.Name = "rb_ZB";
            this.rb_ZB.Size = new System.Drawing.Size(56, 17);
            this.rb_ZB.TabIndex = 2;
            this.rb_ZB.TabStop = true;
            this.rb_ZB.Text = "zabieg";
            this.rb_ZB.UseVisualStyleBackColor = true;
            // 
            // rb_KS
            // 
            this.rb_KS.AutoSize = true;
            this.rb_KS.Location = new System.Drawing.Point(3, 4);
            this.rb_KS.Name = "rb_KS";
            this.rb_KS.Size = new System.Drawing.Size(79, 17);
            this.rb_KS.TabIndex = 1;
            this.rb_KS.TabStop = true;
            this.rb_KS.Text = "konsultacja";
            this.rb_KS.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(289, 100);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 13);
            this.label21.TabIndex = 35;
            this.label21.Text = "Rodzaj ";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.rb_K);
            this.panel3.Controls.Add(this.rb_P);
            this.panel3.Location = new System.Drawing.Point(74, 93);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(148, 26);
            this.panel3.TabIndex = 34;
            // 
            // rb_K
            // 
            this.rb_K.AutoSize = true;
            this.rb_K.Location = new System.Drawing.Point(70, 4);
            this.rb_K.Name = "rb_K";
            this.rb_K.Size = new System.Drawing.Size(59, 17);
            this.rb_K.TabIndex = 2;
            this.rb_K.TabStop = true;
            this.rb_K.Text = "kolejna";
            this.rb_K.UseVisualStyleBackColor = true;
            // 
            // rb_P
            // 
            this.rb_P.AutoSize = true;
            this.rb_P.Location = new System.Drawing.Point(3, 4);
            this.rb_P.Name = "rb_P";
            this.rb_P.Size = new System.Drawing.Size(66, 17);
            this.rb_P.TabIndex = 1;
            this.rb_P.TabStop = true;
            this.rb_P.Text = "pierwsza";
            this.rb_P.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(7, 100);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 13);
            this.label20.TabIndex = 33;
            this.label20.Text = "Typ wizyty";
            // 
            // lb_add_60
            // 
            this.lb_add_60.AutoSize = true;
            this.lb_add_60.Location = new System.Drawing.Point(570, 45);
            this.lb_add_60.Name = "lb_add_60";
            this.lb_add_60.Size = new System.Drawing.Size(48, 13);
            this.lb_add_60.TabIndex = 32;
            this.lb_add_60.TabStop = true;
            this.lb_add_60.Text = "dodaj 60";
            this.lb_add_60.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_add_60_LinkClicked);
            // 
            // lb_add_10
            // 
            this.lb_add_10.AutoSize = true;
            this.lb_add_10.Location = new System.Drawing.Point(516, 45);
            this.lb_add_10.Name = "lb_add_10";
            this.lb_add_10.Size = new System.Drawing.Size(48, 13);
            this.lb_add_10.TabIndex = 31;
            this.lb_add_10.TabStop = true;
            this.lb_add_10.Text = "dodaj 10";
            this.lb_add_10.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_add_10_LinkClicked);
            // 
            // lb_add_5
            // 
            this.lb_add_5.AutoSize = true;
            this.lb_add_5.Location = new System.Drawing.Point(465, 45);
            this.lb_add_5.Name = "lb_add_5";
            this.lb_add_5.Size = new System.Drawing.Size(45, 13);
            this.lb_add_5.TabIndex = 30;
            this.lb_add_5.TabStop = true;
            this.lb_add_5.Text = "dodaj 5 ";
            this.lb_add_5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_add_5_LinkClicked);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbt_2);
            this.panel2.Controls.Add(this.rbt_6);
            this.panel2.Controls.Add(this.rbt_5);
            this.panel2.Controls.Add(this.rbt_4);
            this.panel2.Controls.Add(this.rbt_3);
            this.panel2.Controls.Add(this.rbt_1);
            this.panel2.Location = new System.Drawing.Point(352, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(261, 25);
            this.panel2.TabIndex = 29;
            // 
            // rbt_2
            // 
            this.rbt_2.AutoSize = true;
            this.rbt_2.Location = new System.Drawing.Point(47, 4);
            this.rbt_2.Name = "rbt_2";
            this.rbt_2.Size = new System.Drawing.Size(37, 17);
            this.rbt_2.TabIndex = 5;
            this.rbt_2.TabStop = true;
            this.rbt_2.Text = "15";
            this.rbt_2.UseVisualStyleBackColor = true;
            this.rbt_2.CheckedChanged += new System.EventHandler(this.rbt_2_CheckedChanged);
            // 
            // rbt_6
            // 
            this.rbt_6.AutoSize = true;
            this.rbt_6.Location = new System.Drawing.Point(220, 4);
            this.rbt_6.Name = "rbt_6";
            this.rbt_6.Size = new System.Drawing.Size(37, 17);
            this.rbt_6.TabIndex = 4;
            this.rbt_6.TabStop = true;
            this.rbt_6.Text = "60";
            this.rbt_6.UseVisualStyleBackColor = true;
            this.rbt_6.CheckedChanged += new System.EventHandler(this.rbt_6_CheckedChanged);
            // 
            // rbt_5
            // 
            this.rbt_5.AutoSize = true;
            this.rbt_5.Location = new System.Drawing.Point(177, 4);
            this.rbt_5.Name = "rbt_5";
            this.rbt_5.Size = new System.Drawing.Size(37, 17);
            this.rbt_5.TabIndex = 3;
            this.rbt_5.TabStop = true;
            this.rbt_5.Text = "45";
            this.rbt_5.UseVisualStyleBackColor = true;
            this.rbt_5.CheckedChanged += new System.EventHandler(this.rbt_5_CheckedChanged);
            // 
            // rbt_4
            // 
            this.rbt_4.AutoSize = true;
            this.rbt_4.Location = new System.Drawing.Point(134, 4);
            this.rbt_4.Name = "rbt_4";
            this.rbt_4.Size = new System.Drawing.Size(37, 17);
            this.rbt_4.TabIndex = 2;
            this.rbt_4.TabStop = true;
            this.rbt_4.Text = "30";
            this.rbt_4.UseVisualStyleBackColor = true;
            this.rbt_4.CheckedChanged += new System.EventHandler(this.rbt_4_CheckedChanged);
            // 
            // rbt_3
            // 
            this.rbt_3.AutoSize = true;
            this.rbt_3.Location = new System.Drawing.Point(91, 4);
            this.rbt_3.Name = "rbt_3";
            this.rbt_3.Size = new System.Drawing.Size(37, 17);
            this.rbt_3.TabIndex = 1;
            this.rbt_3.TabStop = true;
            this.rbt_3.Text = "20";
            this.rbt_3.UseVisualStyleBackColor = true;
            this.rbt_3.CheckedChanged += new System.EventHandler(this.rbt_3_CheckedChanged);
            // 
            // rbt_1
            // 
            this.rbt_1.AutoSize = true;
            this.rbt_1.Location = new System.Drawing.Point(4, 4);
            this.rbt_1.Name = "rbt_1";
            this.rbt_1.Size = new System.Drawing.Size(37, 17);
            this.rbt_1.TabIndex = 0;
            this.rbt_1.TabStop = true;
            this.rbt_1.Text = "10";
            this.rbt_1.UseVisualStyleBackColor = true;
            this.rbt_1.CheckedChanged += new System.EventHandler(this.rbt_1_CheckedChanged);
            // 
            // tb_czas
            // 
            this.tb_czas.Location = new System.Drawing.Point(352, 43);
            this.tb_czas.MaxLength = 6;
            this.tb_czas.Name = "tb_czas";
            this.tb_czas.Size = new System.Drawing.Size(67, 20);
            this.tb_czas.TabIndex = 27;
            this.tb_czas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(289, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Czas wizyty";
            // 
            // gb_stan
            // 
            this.gb_stan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_stan.Controls.Add(this.panel1);
            this.gb_stan.Location = new System.Drawing.Point(642, 12);
            this.gb_stan.Name = "gb_stan";
            this.gb_stan.Size = new System.Drawing.Size(230, 235);
            this.gb_stan.TabIndex = 9;
            this.gb_stan.TabStop = false;
            this.gb_stan.Text = "Stanowisko / Gabinet";
            // 
            // gb_pacj
            // 
            this.gb_pacj.Controls.Add(this.tabControl1);
            this.gb_pacj.Controls.Add(this.lb_clear);
            this.gb_pacj.Controls.Add(this.lb_conf);
            this.gb_pacj.Controls.Add(this.lb_kod);
            this.gb_pacj.Controls.Add(this.lb_seek);
            this.gb_pacj.Controls.Add(this.tb_email);
            this.gb_pacj.Controls.Add(this.label6);
            this.gb_pacj.Controls.Add(this.tb_telefon);
            this.gb_pacj.Controls.Add(this.label7);
            this.gb_pacj.Controls.Add(this.tb_nazwisko);
            this.gb_pacj.Controls.Add(this.label5);
            this.gb_pacj.Controls.Add(this.tb_imie);
            this.gb_pacj.Controls.Add(this.label4);
            this.gb_pacj.Controls.Add(this.tb_pesel);
            this.gb_pacj.Controls.Add(this.label2);
            this.gb_pacj.Location = new System.Drawing.Point(12, 142);
            this.gb_pacj.Name = "gb_pacj";
            this.gb_pacj.Size = new System.Drawing.Size(624, 152);
            this.gb_pacj.TabIndex = 10;
            this.gb_pacj.TabStop = false;
            this.gb_pacj.Text = "Pacjent";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(249, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(369, 134);
            this.tabControl1.TabIndex = 42;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tb_miasto);
            this.tabPage1.Controls.Add(this.tb_data_ur);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.tb_adres);
            this.tabPage1.Controls.Add(this.tb_kodp);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(361, 108);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dane adresowe";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tb_miasto
            // 
            this.tb_miasto.Location = new System.Drawing.Point(206, 4);
            this.tb_miasto.MaxLength = 60;
            this.tb_miasto.Name = "tb_miasto";
            this.tb_miasto.Size = new System.Drawing.Size(149, 20);
            this.tb_miasto.TabIndex = 27;
            // 
            // tb_data_ur
            // 
            this.tb_data_ur.Location = new System.Drawing.Point(89, 50);
            this.tb_data_ur.Mask = "0000-00-00";
            this.tb_data_ur.Name = "tb_data_ur";
            this.tb_data_ur.Size = new System.Drawing.Size(67, 20);
            this.tb_data_ur.TabIndex = 37;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Data urodzenia";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 13);
            this.label14.TabIndex = 32;
            this.label14.Text = "Kod pocztowy";
            // 
            // tb_adres
            // 
            this.tb_adres.Location = new System.Drawing.Point(89, 27);
            this.tb_adres.MaxLength = 60;
            this.tb_adres.Name = "tb_adres";
            this.tb_adres.Size = new System.Drawing.Size(266, 20);
            this.tb_adres.TabIndex = 28;
            // 
            // tb_kodp
            // 
            this.tb_kodp.Location = new System.Drawing.Point(89, 4);
            this.tb_kodp.MaxLength = 6;
            this.tb_kodp.Name = "tb_kodp";
            this.tb_kodp.Size = new System.Drawing.Size(67, 20);
            this.tb_kodp.TabIndex = 26;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(49, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 13);
            this.label15.TabIndex = 34;
            this.label15.Text = "Adres";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(162, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 33;
            this.label16.Text = "Miasto";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lb_RODO);
            this.tabPage2.Controls.Add(this.ch_Z2);
            this.tabPage2.Controls.Add(this.ch_Z1);
            this.tabPage2.Controls.Add(this.ch_A);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.ch_P);
            this.tabPage2.Controls.Add(this.ch_B);
            this.tabPage2.Controls.Add(this.ch_E);
            this.tabPage2.Controls.Add(this.ch_C);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.ch_S);
            this.tabPage2.Controls.Add(this.ch_T);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(361, 108);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Zgody / RODO";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lb_RODO
            // 
            this.lb_RODO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_RODO.AutoSize = true;
            this.lb_RODO.Location = new System.Drawing.Point(279, 91);
            this.lb_RODO.Name = "lb_RODO";
            this.lb_RODO.Size = new System.Drawing.Size(76, 13);
            this.lb_RODO.TabIndex = 240;
            this.lb_RODO.TabStop = true;
            this.lb_RODO.Text = "wydruk RODO";
            this.lb_RODO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_RODO_LinkClicked);
            // 
            // ch_Z2
            // 
            this.ch_Z2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_Z2.AutoSize = true;
            this.ch_Z2.Location = new System.Drawing.Point(63, 74);
            this.ch_Z2.Name = "ch_Z2";
            this.ch_Z2.Size = new System.Drawing.Size(271, 17);
            this.ch_Z2.TabIndex = 239;
            this.ch_Z2.Text = "zgoda na wykorzystanie zdjęć w celach naukowych";
            this.ch_Z2.UseVisualStyleBackColor = true;
            // 
            // ch_Z1
            // 
            this.ch_Z1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_Z1.AutoSize = true;
            this.ch_Z1.Location = new System.Drawing.Point(63, 58);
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
            this.ch_A.Location = new System.Drawing.Point(63, 6);
            this.ch_A.Name = "ch_A";
            this.ch_A.Size = new System.Drawing.Size(107, 17);
            this.ch_A.TabIndex = 229;
            this.ch_A.Text = "A - przetwarzanie";
            this.ch_A.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(200, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(158, 13);
            this.label11.TabIndex = 237;
            this.label11.Text = "Zaakceptowane formy kontaktu";
            // 
            // ch_P
            // 
            this.ch_P.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_P.AutoSize = true;
            this.ch_P.Location = new System.Drawing.Point(296, 38);
            this.ch_P.Name = "ch_P";
            this.ch_P.Size = new System.Drawing.Size(59, 17);
            this.ch_P.TabIndex = 236;
            this.ch_P.Text = "Poczta";
            this.ch_P.UseVisualStyleBackColor = true;
            // 
            // ch_B
            // 
            this.ch_B.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_B.AutoSize = true;
            this.ch_B.Location = new System.Drawing.Point(63, 22);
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
            this.ch_E.Location = new System.Drawing.Point(242, 38);
            this.ch_E.Name = "ch_E";
            this.ch_E.Size = new System.Drawing.Size(51, 17);
            this.ch_E.TabIndex = 235;
            this.ch_E.Text = "Email";
            this.ch_E.UseVisualStyleBackColor = true;
            // 
            // ch_C
            // 
            this.ch_C.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_C.AutoSize = true;
            this.ch_C.Location = new System.Drawing.Point(63, 38);
            this.ch_C.Name = "ch_C";
            this.ch_C.Size = new System.Drawing.Size(144, 17);
            this.ch_C.TabIndex = 231;
            this.ch_C.Text = "C - marketing zewnętrzny";
            this.ch_C.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 13);
            this.label30.TabIndex = 232;
            this.label30.Text = "Zgoda na";
            // 
            // ch_S
            // 
            this.ch_S.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_S.AutoSize = true;
            this.ch_S.Location = new System.Drawing.Point(306, 22);
            this.ch_S.Name = "ch_S";
            this.ch_S.Size = new System.Drawing.Size(49, 17);
            this.ch_S.TabIndex = 234;
            this.ch_S.Text = "SMS";
            this.ch_S.UseVisualStyleBackColor = true;
            // 
            // ch_T
            // 
            this.ch_T.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_T.AutoSize = true;
            this.ch_T.Location = new System.Drawing.Point(242, 22);
            this.ch_T.Name = "ch_T";
            this.ch_T.Size = new System.Drawing.Size(62, 17);
            this.ch_T.TabIndex = 233;
            this.ch_T.Text = "Telefon";
            this.ch_T.UseVisualStyleBackColor = true;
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
            this.tabPage3.Size = new System.Drawing.Size(361, 108);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Osoba upow.1";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(164, 86);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "Email";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 86);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(43, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Telefon";
            // 
            // tb_email2
            // 
            this.tb_email2.Location = new System.Drawing.Point(202, 83);
            this.tb_email2.Name = "tb_email2";
            this.tb_email2.Size = new System.Drawing.Size(154, 20);
            this.tb_email2.TabIndex = 15;
            // 
            // tb_telefon2
            // 
            this.tb_telefon2.Location = new System.Drawing.Point(58, 83);
            this.tb_telefon2.Name = "tb_telefon2";
            this.tb_telefon2.Size = new System.Drawing.Size(100, 20);
            this.tb_telefon2.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 53);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 13;
            this.label12.Text = "Nazwisko";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Imię";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 13);
            this.label17.TabIndex = 11;
            this.label17.Text = "PESEL";
            // 
            // tb_nazwisko2
            // 
            this.tb_nazwisko2.Location = new System.Drawing.Point(58, 50);
            this.tb_nazwisko2.Name = "tb_nazwisko2";
            this.tb_nazwisko2.Size = new System.Drawing.Size(169, 20);
            this.tb_nazwisko2.TabIndex = 10;
            // 
            // tb_imie2
            // 
            this.tb_imie2.Location = new System.Drawing.Point(58, 27);
            this.tb_imie2.Name = "tb_imie2";
            this.tb_imie2.Size = new System.Drawing.Size(100, 20);
            this.tb_imie2.TabIndex = 9;
            // 
            // tb_pesel2
            // 
            this.tb_pesel2.Location = new System.Drawing.Point(58, 4);
            this.tb_pesel2.Name = "tb_pesel2";
            this.tb_pesel2.Size = new System.Drawing.Size(100, 20);
            this.tb_pesel2.TabIndex = 8;
            // 
            // lb_clear
            // 
            this.lb_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_clear.AutoSize = true;
            this.lb_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_clear.Location = new System.Drawing.Point(220, 124);
            this.lb_clear.Name = "lb_clear";
            this.lb_clear.Size = new System.Drawing.Size(23, 24);
            this.lb_clear.TabIndex = 39;
            this.lb_clear.TabStop = true;
            this.lb_clear.Text = "C";
            this.lb_clear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_clear_LinkClicked);
            // 
            // lb_conf
            // 
            this.lb_conf.AutoSize = true;
            this.lb_conf.Location = new System.Drawing.Point(7, 132);
            this.lb_conf.Name = "lb_conf";
            this.lb_conf.Size = new System.Drawing.Size(126, 13);
            this.lb_conf.TabIndex = 41;
            this.lb_conf.TabStop = true;
            this.lb_conf.Text = "zatwierdź wybór pacjenta";
            this.lb_conf.Visible = false;
            this.lb_conf.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_conf_LinkClicked);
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
            // lb_seek
            // 
            this.lb_seek.AutoSize = true;
            this.lb_seek.Location = new System.Drawing.Point(206, 87);
            this.lb_seek.Name = "lb_seek";
            this.lb_seek.Size = new System.Drawing.Size(37, 13);
            this.lb_seek.TabIndex = 38;
            this.lb_seek.TabStop = true;
            this.lb_seek.Text = "znajdź";
            this.lb_seek.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_seek_LinkClicked);
            // 
            // tb_email
            // 
            this.tb_email.Location = new System.Drawing.Point(74, 107);
            this.tb_email.Name = "tb_email";
            this.tb_email.Size = new System.Drawing.Size(100, 20);
            this.tb_email.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Email";
            // 
            // tb_telefon
            // 
            this.tb_telefon.Location = new System.Drawing.Point(74, 84);
            this.tb_telefon.Name = "tb_telefon";
            this.tb_telefon.Size = new System.Drawing.Size(100, 20);
            this.tb_telefon.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(7, 87);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Telefon";
            // 
            // tb_nazwisko
            // 
            this.tb_nazwisko.Location = new System.Drawing.Point(74, 61);
            this.tb_nazwisko.Name = "tb_nazwisko";
            this.tb_nazwisko.Size = new System.Drawing.Size(169, 20);
            this.tb_nazwisko.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(7, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Nazwisko";
            // 
            // tb_imie
            // 
            this.tb_imie.Location = new System.Drawing.Point(74, 38);
            this.tb_imie.Name = "tb_imie";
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
            this.tb_pesel.Size = new System.Drawing.Size(100, 20);
            this.tb_pesel.TabIndex = 3;
            this.tb_pesel.TextChanged += new System.EventHandler(this.tb_pesel_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(7, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "PESEL";
            // 
            // bt_save
            // 
            this.bt_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_save.BackColor = System.Drawing.Color.White;
            this.bt_save.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_save.Location = new System.Drawing.Point(642, 619);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(230, 37);
            this.bt_save.TabIndex = 12;
            this.bt_save.Text = "Zapisz w grafiku wizyt";
            this.bt_save.UseVisualStyleBackColor = false;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // gb_hist
            // 
            this.gb_hist.Controls.Add(this.rt_hist);
            this.gb_hist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_hist.Location = new System.Drawing.Point(0, 0);
            this.gb_hist.Name = "gb_hist";
            this.gb_hist.Size = new System.Drawing.Size(489, 207);
            this.gb_hist.TabIndex = 13;
            this.gb_hist.TabStop = false;
            this.gb_hist.Text = "Historia ";
            // 
            // rt_hist
            // 
            this.rt_hist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_hist.Location = new System.Drawing.Point(3, 16);
            this.rt_hist.Name = "rt_hist";
            this.rt_hist.ReadOnly = true;
            this.rt_hist.Size = new System.Drawing.Size(483, 188);
            this.rt_hist.TabIndex = 1;
            this.rt_hist.Text = "";
            // 
            // spc_main
            // 
            this.spc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_main.Location = new System.Drawing.Point(12, 300);
            this.spc_main.Name = "spc_main";
            this.spc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.gb_seek);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.spc_hist);
            this.spc_main.Size = new System.Drawing.Size(860, 315);
            this.spc_main.SplitterDistance = 104;
            this.spc_main.TabIndex = 13;
            // 
            // gb_seek
            // 
            this.gb_seek.Controls.Add(this.grid1);
            this.gb_seek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_seek.Location = new System.Drawing.Point(0, 0);
            this.gb_seek.Name = "gb_seek";
            this.gb_seek.Size = new System.Drawing.Size(860, 104);
            this.gb_seek.TabIndex = 0;
            this.gb_seek.TabStop = false;
            this.gb_seek.Text = "Wskaż osobę";
            // 
            // grid1
            // 
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(3, 16);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(854, 85);
            this.grid1.TabIndex = 0;
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            // 
            // spc_hist
            // 
            this.spc_hist.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_hist.Location = new System.Drawing.Point(0, 0);
            this.spc_hist.Name = "spc_hist";
            // 
            // spc_hist.Panel1
            // 
            this.spc_hist.Panel1.Controls.Add(this.tbc_info);
            // 
            // spc_hist.Panel2
            // 
            this.spc_hist.Panel2.Controls.Add(this.gb_hist);
            this.spc_hist.Size = new System.Drawing.Size(860, 207);
            this.spc_hist.SplitterDistance = 367;
            this.spc_hist.TabIndex = 0;
            // 
            // tb_info
            // 
            this.tb_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_info.Location = new System.Drawing.Point(15, 629);
            this.tb_info.Name = "tb_info";
            this.tb_info.ReadOnly = true;
            this.tb_info.Size = new System.Drawing.Size(364, 20);
            this.tb_info.TabIndex = 14;
            // 
            // bt_doks
            // 
            this.bt_doks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_doks.FlatAppearance.BorderSize = 0;
            this.bt_doks.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_doks.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_doks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_doks.Location = new System.Drawing.Point(642, 269);
            this.bt_doks.Name = "bt_doks";
            this.bt_doks.Size = new System.Drawing.Size(118, 23);
            this.bt_doks.TabIndex = 112;
            this.bt_doks.Text = "Dokumenty pacjenta";
            this.bt_doks.UseVisualStyleBackColor = false;
            this.bt_doks.Visible = false;
            this.bt_doks.Click += new System.EventHandler(this.bt_doks_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.tb_email3);
            this.tabPage4.Controls.Add(this.tb_telefon3);
            this.tabPage4.Controls.Add(this.label24);
            this.tabPage4.Controls.Add(this.label25);
            this.tabPage4.Controls.Add(this.label26);
            this.tabPage4.Controls.Add(this.tb_nazwisko3);
            this.tabPage4.Controls.Add(this.tb_imie3);
            this.tabPage4.Controls.Add(this.tb_pesel3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(361, 108);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Osoba upow.2";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(164, 86);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 13);
            this.label22.TabIndex = 27;
            this.label22.Text = "Email";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 86);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(43, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "Telefon";
            // 
            // tb_email3
            // 
            this.tb_email3.Location = new System.Drawing.Point(202, 83);
            this.tb_email3.Name = "tb_email3";
            this.tb_email3.Size = new System.Drawing.Size(154, 20);
            this.tb_email3.TabIndex = 25;
            // 
            // tb_telefon3
            // 
            this.tb_telefon3.Location = new System.Drawing.Point(58, 83);
            this.tb_telefon3.Name = "tb_telefon3";
            this.tb_telefon3.Size = new System.Drawing.Size(100, 20);
            this.tb_telefon3.TabIndex = 24;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 53);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 13);
            this.label24.TabIndex = 23;
            this.label24.Text = "Nazwisko";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(4, 30);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(26, 13);
            this.label25.TabIndex = 22;
            this.label25.Text = "Imię";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(3, 7);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 13);
            this.label26.TabIndex = 21;
            this.label26.Text = "PESEL";
            // 
            // tb_nazwisko3
            // 
            this.tb_nazwisko3.Location = new System.Drawing.Point(58, 50);
            this.tb_nazwisko3.Name = "tb_nazwisko3";
            this.tb_nazwisko3.Size = new System.Drawing.Size(169, 20);
            this.tb_nazwisko3.TabIndex = 20;
            // 
            // tb_imie3
            // 
            this.tb_imie3.Location = new System.Drawing.Point(58, 27);
            this.tb_imie3.Name = "tb_imie3";
            this.tb_imie3.Size = new System.Drawing.Size(100, 20);
            this.tb_imie3.TabIndex = 19;
            // 
            // tb_pesel3
            // 
            this.tb_pesel3.Location = new System.Drawing.Point(58, 4);
            this.tb_pesel3.Name = "tb_pesel3";
            this.tb_pesel3.Size = new System.Drawing.Size(100, 20);
            this.tb_pesel3.TabIndex = 18;
            // 
            // tbc_info
            // 
            this.tbc_info.Controls.Add(this.tabPage5);
            this.tbc_info.Controls.Add(this.tabPage6);
            this.tbc_info.Controls.Add(this.tabPage7);
            this.tbc_info.Controls.Add(this.tabPage8);
            this.tbc_info.Controls.Add(this.tabPage9);
            this.tbc_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_info.Location = new System.Drawing.Point(0, 0);
            this.tbc_info.Name = "tbc_info";
            this.tbc_info.SelectedIndex = 0;
            this.tbc_info.Size = new System.Drawing.Size(367, 207);
            this.tbc_info.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.rt_opis);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(359, 181);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Cel wizyty";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.rt_leki);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(359, 181);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Leki";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // rt_opis
            // 
            this.rt_opis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_opis.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rt_opis.Location = new System.Drawing.Point(3, 3);
            this.rt_opis.Name = "rt_opis";
            this.rt_opis.Size = new System.Drawing.Size(353, 175);
            this.rt_opis.TabIndex = 1;
            this.rt_opis.Text = "";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.rt_ucz);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(359, 181);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "Uczulenia";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.rt_inne);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(359, 181);
            this.tabPage8.TabIndex = 3;
            this.tabPage8.Text = "Inne";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // rt_leki
            // 
            this.rt_leki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_leki.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rt_leki.Location = new System.Drawing.Point(3, 3);
            this.rt_leki.Name = "rt_leki";
            this.rt_leki.Size = new System.Drawing.Size(353, 175);
            this.rt_leki.TabIndex = 2;
            this.rt_leki.Text = "";
            // 
            // rt_ucz
            // 
            this.rt_ucz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_ucz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rt_ucz.Location = new System.Drawing.Point(0, 0);
            this.rt_ucz.Name = "rt_ucz";
            this.rt_ucz.Size = new System.Drawing.Size(359, 181);
            this.rt_ucz.TabIndex = 2;
            this.rt_ucz.Text = "";
            // 
            // rt_inne
            // 
            this.rt_inne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_inne.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rt_inne.Location = new System.Drawing.Point(0, 0);
            this.rt_inne.Name = "rt_inne";
            this.rt_inne.Size = new System.Drawing.Size(359, 181);
            this.rt_inne.TabIndex = 2;
            this.rt_inne.Text = "";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.rt_info);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(359, 181);
            this.tabPage9.TabIndex = 4;
            this.tabPage9.Text = "Informacje dodat.";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // rt_info
            // 
            this.rt_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rt_info.Location = new System.Drawing.Point(0, 0);
            this.rt_info.Name = "rt_info";
            this.rt_info.Size = new System.Drawing.Size(359, 181);
            this.rt_info.TabIndex = 3;
            this.rt_info.Text = "";
            // 
            // form_wizyta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.bt_doks);
            this.Controls.Add(this.tb_info);
            this.Controls.Add(this.spc_main);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.gb_pacj);
            this.Controls.Add(this.gb_stan);
            this.Controls.Add(this.gb_graf);
            this.KeyPreview = true;
            this.Name = "form_wizyta";
            this.Text = "Nowa wizyta";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_wizyta_KeyPress);
            this.panel1.ResumeLayout(false);
            this.gb_graf.ResumeLayout(false);
            this.gb_graf.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gb_stan.ResumeLayout(false);
            this.gb_pacj.ResumeLayout(false);
            this.gb_pacj.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.gb_hist.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.gb_seek.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.spc_hist.Panel1.ResumeLayout(false);
            this.spc_hist.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_hist)).EndInit();
            this.spc_hist.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tbc_info.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbc_9;
        private System.Windows.Forms.RadioButton rbc_8;
        private System.Windows.Forms.RadioButton rbc_7;
        private System.Windows.Forms.RadioButton rbc_6;
        private System.Windows.Forms.RadioButton rbc_5;
        private System.Windows.Forms.RadioButton rbc_4;
        private System.Windows.Forms.RadioButton rbc_3;
        private System.Windows.Forms.RadioButton rbc_2;
        private System.Windows.Forms.RadioButton rbc_1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_data;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lb_godzina;
        private System.Windows.Forms.Label lb_prac0;
        private System.Windows.Forms.Label lb_prac;
        private System.Windows.Forms.LinkLabel lb_round;
        private System.Windows.Forms.GroupBox gb_graf;
        private System.Windows.Forms.GroupBox gb_stan;
        private System.Windows.Forms.GroupBox gb_pacj;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_telefon;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_nazwisko;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_imie;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_pesel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.GroupBox gb_hist;
        private System.Windows.Forms.RichTextBox rt_hist;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_adres;
        private System.Windows.Forms.TextBox tb_kodp;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_miasto;
        private System.Windows.Forms.MaskedTextBox tb_data_ur;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel lb_seek;
        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.GroupBox gb_seek;
        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.SplitContainer spc_hist;
        private System.Windows.Forms.LinkLabel lb_clear;
        private System.Windows.Forms.Label lb_kod;
        private System.Windows.Forms.LinkLabel lb_conf;
        private System.Windows.Forms.TextBox tb_czas;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel lb_add_60;
        private System.Windows.Forms.LinkLabel lb_add_10;
        private System.Windows.Forms.LinkLabel lb_add_5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbt_2;
        private System.Windows.Forms.RadioButton rbt_6;
        private System.Windows.Forms.RadioButton rbt_5;
        private System.Windows.Forms.RadioButton rbt_4;
        private System.Windows.Forms.RadioButton rbt_3;
        private System.Windows.Forms.RadioButton rbt_1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ch_P;
        private System.Windows.Forms.CheckBox ch_E;
        private System.Windows.Forms.CheckBox ch_S;
        private System.Windows.Forms.CheckBox ch_T;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.CheckBox ch_C;
        private System.Windows.Forms.CheckBox ch_B;
        private System.Windows.Forms.CheckBox ch_A;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox ch_Z2;
        private System.Windows.Forms.CheckBox ch_Z1;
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
        private System.Windows.Forms.LinkLabel lb_RODO;
        private System.Windows.Forms.TextBox tb_info;
        private System.Windows.Forms.CheckBox ch_tw;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rb_ZB;
        private System.Windows.Forms.RadioButton rb_KS;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rb_K;
        private System.Windows.Forms.RadioButton rb_P;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button bt_doks;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tb_email3;
        private System.Windows.Forms.TextBox tb_telefon3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tb_nazwisko3;
        private System.Windows.Forms.TextBox tb_imie3;
        private System.Windows.Forms.TextBox tb_pesel3;
        private System.Windows.Forms.TabControl tbc_info;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.RichTextBox rt_opis;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.RichTextBox rt_leki;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.RichTextBox rt_ucz;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.RichTextBox rt_inne;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.RichTextBox rt_info;
    }
}

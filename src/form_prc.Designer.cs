using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    public partial class form_prc : Form
    {
        //============================================
        void InitializeComponent()
        {
            ch_nad = new CheckBox();
            ch_g = new CheckBox();
            ch_k = new CheckBox();
            ch_rec = new CheckBox();
            spc_ur = new SplitContainer();
            groupBox1 = new GroupBox();
            tb_do2 = new DateTimePicker();
            tb_od2 = new DateTimePicker();
            tb_gdo = new TextBox();
            tb_god = new TextBox();
            label25 = new Label();
            label22 = new Label();
            bt_zap = new Button();
            label23 = new Label();
            label24 = new Label();
            gb_dod = new GroupBox();
            tb_do = new DateTimePicker();
            tb_od = new DateTimePicker();
            label21 = new Label();
            cb_pow = new ComboBox();
            bt_dop = new Button();
            label20 = new Label();
            label19 = new Label();
            gb_lista = new GroupBox();
            grid2 = new DataGridView();
            bt_doks = new Button();
            spc_main = new SplitContainer();
            spc_up = new SplitContainer();
            gb1 = new GroupBox();
            grid1 = new DataGridView();
            tabPrac = new TabControl();
            tabPage1 = new TabPage();
            gb2 = new GroupBox();
            tb_pesel = new TextBox();
            tb_nip = new TextBox();
            label15 = new Label();
            label16 = new Label();
            label13 = new Label();
            tb_spec = new TextBox();
            ch_pie = new CheckBox();
            label2 = new Label();
            k_ilm = new TextBox();
            k_graf = new TextBox();
            ch_lek = new CheckBox();
            k_log = new TextBox();
            label40 = new Label();
            k_ur = new TextBox();
            label26 = new Label();
            k_emp = new TextBox();
            tb_kass = new TextBox();
            label37 = new Label();
            k_kom = new TextBox();
            k_tel = new TextBox();
            label32 = new Label();
            label27 = new Label();
            k_folder = new TextBox();
            label4 = new Label();
            k_uwg = new TextBox();
            k_has = new TextBox();
            l_has = new Label();
            label12 = new Label();
            label9 = new Label();
            l_log = new Label();
            ch_admin = new CheckBox();
            k_kod = new TextBox();
            label8 = new Label();
            label1 = new Label();
            label5 = new Label();
            label6 = new Label();
            bt_kor = new Button();
            k_naz = new TextBox();
            label7 = new Label();
            k_im = new TextBox();
            k_em = new TextBox();
            bt_new = new Button();
            tabPage2 = new TabPage();
            tb_nfz = new TextBox();
            label14 = new Label();
            tb_upr = new TextBox();
            tb_us = new TextBox();
            label10 = new Label();
            label11 = new Label();
            k_ksef = new TextBox();
            label3 = new Label();
            k_mac_imei = new TextBox();
            ch_cv_img = new CheckBox();
            label42 = new Label();
            rt_info = new RichTextBox();
            ch_blok = new CheckBox();
            lb_fks = new LinkLabel();
            lb_zdj = new LinkLabel();
            pcb = new PictureBox();
            pcf = new PictureBox();
            lab_rej = new Label();
            bt_det = new Button();
            lb_ref = new LinkLabel();
            bt_dr = new Button();
            dtp_prac = new DateTimePicker();
            pole_seek = new TextBox();
            bt_end = new Button();
            ((System.ComponentModel.ISupportInitialize)spc_ur).BeginInit();
            spc_ur.Panel1.SuspendLayout();
            spc_ur.Panel2.SuspendLayout();
            spc_ur.SuspendLayout();
            groupBox1.SuspendLayout();
            gb_dod.SuspendLayout();
            gb_lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spc_main).BeginInit();
            spc_main.Panel1.SuspendLayout();
            spc_main.Panel2.SuspendLayout();
            spc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spc_up).BeginInit();
            spc_up.Panel1.SuspendLayout();
            spc_up.Panel2.SuspendLayout();
            spc_up.SuspendLayout();
            gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid1).BeginInit();
            tabPrac.SuspendLayout();
            tabPage1.SuspendLayout();
            gb2.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pcb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pcf).BeginInit();
            SuspendLayout();
            // 
            // ch_nad
            // 
            ch_nad.AutoSize = true;
            ch_nad.Location = new Point(6, 123);
            ch_nad.Name = "ch_nad";
            ch_nad.Size = new Size(58, 17);
            ch_nad.TabIndex = 127;
            ch_nad.TabStop = false;
            ch_nad.Text = "nadzór";
            ch_nad.UseVisualStyleBackColor = true;
            // 
            // ch_g
            // 
            ch_g.AutoSize = true;
            ch_g.Location = new Point(6, 155);
            ch_g.Name = "ch_g";
            ch_g.Size = new Size(70, 17);
            ch_g.TabIndex = 105;
            ch_g.TabStop = false;
            ch_g.Text = "księgowy";
            ch_g.UseVisualStyleBackColor = true;
            // 
            // ch_k
            // 
            ch_k.AutoSize = true;
            ch_k.Location = new Point(6, 139);
            ch_k.Name = "ch_k";
            ch_k.Size = new Size(54, 17);
            ch_k.TabIndex = 104;
            ch_k.TabStop = false;
            ch_k.Text = "kasjer";
            ch_k.UseVisualStyleBackColor = true;
            // 
            // ch_rec
            // 
            ch_rec.AutoSize = true;
            ch_rec.Location = new Point(6, 203);
            ch_rec.Name = "ch_rec";
            ch_rec.Size = new Size(67, 17);
            ch_rec.TabIndex = 93;
            ch_rec.TabStop = false;
            ch_rec.Text = "recepcja";
            ch_rec.UseVisualStyleBackColor = true;
            // 
            // spc_ur
            // 
            spc_ur.Dock = DockStyle.Fill;
            spc_ur.FixedPanel = FixedPanel.Panel1;
            spc_ur.Location = new Point(0, 0);
            spc_ur.Name = "spc_ur";
            spc_ur.Orientation = Orientation.Horizontal;
            // 
            // spc_ur.Panel1
            // 
            spc_ur.Panel1.Controls.Add(groupBox1);
            spc_ur.Panel1.Controls.Add(gb_dod);
            // 
            // spc_ur.Panel2
            // 
            spc_ur.Panel2.Controls.Add(gb_lista);
            spc_ur.Size = new Size(300, 223);
            spc_ur.SplitterDistance = 132;
            spc_ur.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(tb_do2);
            groupBox1.Controls.Add(tb_od2);
            groupBox1.Controls.Add(tb_gdo);
            groupBox1.Controls.Add(tb_god);
            groupBox1.Controls.Add(label25);
            groupBox1.Controls.Add(label22);
            groupBox1.Controls.Add(bt_zap);
            groupBox1.Controls.Add(label23);
            groupBox1.Controls.Add(label24);
            groupBox1.Location = new Point(-6, 65);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(299, 66);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Planowane godziny pracy";
            // 
            // tb_do2
            // 
            tb_do2.CustomFormat = "yyyy-MM-dd";
            tb_do2.Format = DateTimePickerFormat.Custom;
            tb_do2.Location = new Point(214, 13);
            tb_do2.Name = "tb_do2";
            tb_do2.Size = new Size(79, 20);
            tb_do2.TabIndex = 33;
            // 
            // tb_od2
            // 
            tb_od2.CustomFormat = "yyyy-MM-dd";
            tb_od2.Format = DateTimePickerFormat.Custom;
            tb_od2.Location = new Point(81, 13);
            tb_od2.Name = "tb_od2";
            tb_od2.Size = new Size(79, 20);
            tb_od2.TabIndex = 32;
            // 
            // tb_gdo
            // 
            tb_gdo.Location = new Point(127, 38);
            tb_gdo.MaxLength = 5;
            tb_gdo.Name = "tb_gdo";
            tb_gdo.Size = new Size(33, 20);
            tb_gdo.TabIndex = 30;
            tb_gdo.TextAlign = HorizontalAlignment.Right;
            // 
            // tb_god
            // 
            tb_god.Location = new Point(81, 38);
            tb_god.MaxLength = 5;
            tb_god.Name = "tb_god";
            tb_god.Size = new Size(33, 20);
            tb_god.TabIndex = 29;
            tb_god.TextAlign = HorizontalAlignment.Right;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(112, 41);
            label25.Name = "label25";
            label25.Size = new Size(19, 13);
            label25.TabIndex = 31;
            label25.Text = "do";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(33, 41);
            label22.Name = "label22";
            label22.Size = new Size(48, 13);
            label22.TabIndex = 28;
            label22.Text = "od godz.";
            // 
            // bt_zap
            // 
            bt_zap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_zap.BackColor = Color.White;
            bt_zap.FlatAppearance.BorderSize = 0;
            bt_zap.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_zap.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_zap.FlatStyle = FlatStyle.Flat;
            bt_zap.Location = new Point(214, 37);
            bt_zap.Name = "bt_zap";
            bt_zap.Size = new Size(79, 23);
            bt_zap.TabIndex = 26;
            bt_zap.Text = "Zapisz";
            bt_zap.UseVisualStyleBackColor = false;
            bt_zap.Click += new EventHandler(bt_zap_Click);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(166, 16);
            label23.Name = "label23";
            label23.Size = new Size(42, 13);
            label23.TabIndex = 2;
            label23.Text = "do dnia";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(33, 16);
            label24.Name = "label24";
            label24.Size = new Size(42, 13);
            label24.TabIndex = 0;
            label24.Text = "od dnia";
            // 
            // gb_dod
            // 
            gb_dod.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gb_dod.Controls.Add(tb_do);
            gb_dod.Controls.Add(tb_od);
            gb_dod.Controls.Add(label21);
            gb_dod.Controls.Add(cb_pow);
            gb_dod.Controls.Add(bt_dop);
            gb_dod.Controls.Add(label20);
            gb_dod.Controls.Add(label19);
            gb_dod.Location = new Point(-6, -1);
            gb_dod.Name = "gb_dod";
            gb_dod.Size = new Size(299, 66);
            gb_dod.TabIndex = 0;
            gb_dod.TabStop = false;
            gb_dod.Text = "Rejestracja przerwy w pracy";
            // 
            // tb_do
            // 
            tb_do.CustomFormat = "yyyy-MM-dd";
            tb_do.Format = DateTimePickerFormat.Custom;
            tb_do.Location = new Point(214, 13);
            tb_do.Name = "tb_do";
            tb_do.Size = new Size(79, 20);
            tb_do.TabIndex = 30;
            // 
            // tb_od
            // 
            tb_od.CustomFormat = "yyyy-MM-dd";
            tb_od.Format = DateTimePickerFormat.Custom;
            tb_od.Location = new Point(81, 13);
            tb_od.Name = "tb_od";
            tb_od.Size = new Size(79, 20);
            tb_od.TabIndex = 29;
            // 
            // label21
            // 
            label21.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label21.AutoSize = true;
            label21.Location = new Point(33, 41);
            label21.Name = "label21";
            label21.Size = new Size(39, 13);
            label21.TabIndex = 28;
            label21.Text = "powód";
            // 
            // cb_pow
            // 
            cb_pow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cb_pow.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_pow.FormattingEnabled = true;
            cb_pow.Location = new Point(81, 38);
            cb_pow.Name = "cb_pow";
            cb_pow.Size = new Size(127, 21);
            cb_pow.TabIndex = 27;
            // 
            // bt_dop
            // 
            bt_dop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_dop.BackColor = Color.White;
            bt_dop.FlatAppearance.BorderSize = 0;
            bt_dop.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_dop.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_dop.FlatStyle = FlatStyle.Flat;
            bt_dop.Location = new Point(214, 37);
            bt_dop.Name = "bt_dop";
            bt_dop.Size = new Size(79, 23);
            bt_dop.TabIndex = 26;
            bt_dop.Text = "Dopisz";
            bt_dop.UseVisualStyleBackColor = false;
            bt_dop.Click += new EventHandler(bt_dop_Click);
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(166, 16);
            label20.Name = "label20";
            label20.Size = new Size(42, 13);
            label20.TabIndex = 2;
            label20.Text = "do dnia";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(33, 16);
            label19.Name = "label19";
            label19.Size = new Size(42, 13);
            label19.TabIndex = 0;
            label19.Text = "od dnia";
            // 
            // gb_lista
            // 
            gb_lista.Controls.Add(grid2);
            gb_lista.Dock = DockStyle.Fill;
            gb_lista.Location = new Point(0, 0);
            gb_lista.Name = "gb_lista";
            gb_lista.Size = new Size(300, 87);
            gb_lista.TabIndex = 1;
            gb_lista.TabStop = false;
            gb_lista.Text = "Historia wpisów";
            // 
            // grid2
            // 
            grid2.BackgroundColor = SystemColors.ControlLight;
            grid2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid2.Dock = DockStyle.Fill;
            grid2.Location = new Point(3, 16);
            grid2.Name = "grid2";
            grid2.Size = new Size(294, 68);
            grid2.TabIndex = 1;
            grid2.CellFormatting += new DataGridViewCellFormattingEventHandler(grid2_CellFormatting);
            grid2.RowEnter += new DataGridViewCellEventHandler(grid2_RowEnter);
            grid2.MouseDown += new MouseEventHandler(grid2_MouseDown);
            // 
            // bt_doks
            // 
            bt_doks.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_doks.BackColor = Color.FromArgb(224, 224, 224);
            bt_doks.FlatAppearance.BorderSize = 0;
            bt_doks.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_doks.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_doks.FlatStyle = FlatStyle.Flat;
            bt_doks.Location = new Point(834, 5);
            bt_doks.Name = "bt_doks";
            bt_doks.Size = new Size(74, 23);
            bt_doks.TabIndex = 110;
            bt_doks.Text = "Dokumenty";
            bt_doks.UseVisualStyleBackColor = false;
            bt_doks.Click += new EventHandler(bt_doks_Click);
            // 
            // spc_main
            // 
            spc_main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            spc_main.Location = new Point(6, 32);
            spc_main.Name = "spc_main";
            spc_main.Orientation = Orientation.Horizontal;
            // 
            // spc_main.Panel1
            // 
            spc_main.Panel1.Controls.Add(spc_up);
            // 
            // spc_main.Panel2
            // 
            spc_main.Panel2.Controls.Add(tabPrac);
            spc_main.Panel2.Controls.Add(ch_blok);
            spc_main.Panel2.Controls.Add(lb_fks);
            spc_main.Panel2.Controls.Add(lb_zdj);
            spc_main.Panel2.Controls.Add(pcb);
            spc_main.Panel2.Controls.Add(pcf);
            spc_main.Panel2.Controls.Add(lab_rej);
            spc_main.Size = new Size(985, 541);
            spc_main.SplitterDistance = 223;
            spc_main.TabIndex = 112;
            // 
            // spc_up
            // 
            spc_up.Dock = DockStyle.Fill;
            spc_up.FixedPanel = FixedPanel.Panel2;
            spc_up.Location = new Point(0, 0);
            spc_up.Name = "spc_up";
            // 
            // spc_up.Panel1
            // 
            spc_up.Panel1.Controls.Add(gb1);
            // 
            // spc_up.Panel2
            // 
            spc_up.Panel2.Controls.Add(spc_ur);
            spc_up.Size = new Size(985, 223);
            spc_up.SplitterDistance = 681;
            spc_up.TabIndex = 24;
            // 
            // gb1
            // 
            gb1.Controls.Add(grid1);
            gb1.Dock = DockStyle.Fill;
            gb1.Location = new Point(0, 0);
            gb1.Name = "gb1";
            gb1.Size = new Size(681, 223);
            gb1.TabIndex = 23;
            gb1.TabStop = false;
            gb1.Text = "Kartoteka pracowników";
            // 
            // grid1
            // 
            grid1.BackgroundColor = SystemColors.ControlLight;
            grid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid1.Dock = DockStyle.Fill;
            grid1.Location = new Point(3, 16);
            grid1.Name = "grid1";
            grid1.Size = new Size(675, 204);
            grid1.TabIndex = 0;
            grid1.CellFormatting += new DataGridViewCellFormattingEventHandler(grid1_CellFormatting);
            grid1.RowEnter += new DataGridViewCellEventHandler(grid1_RowEnter);
            grid1.DoubleClick += new EventHandler(grid1_DoubleClick);
            grid1.KeyPress += new KeyPressEventHandler(form_prc_KeyPress);
            // 
            // tabPrac
            // 
            tabPrac.Controls.Add(tabPage1);
            tabPrac.Controls.Add(tabPage2);
            tabPrac.Location = new Point(240, 8);
            tabPrac.Name = "tabPrac";
            tabPrac.SelectedIndex = 0;
            tabPrac.Size = new Size(740, 299);
            tabPrac.TabIndex = 123;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(gb2);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(732, 273);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Informacje podstawowe";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // gb2
            // 
            gb2.Controls.Add(tb_pesel);
            gb2.Controls.Add(tb_nip);
            gb2.Controls.Add(label15);
            gb2.Controls.Add(label16);
            gb2.Controls.Add(label13);
            gb2.Controls.Add(tb_spec);
            gb2.Controls.Add(ch_pie);
            gb2.Controls.Add(label2);
            gb2.Controls.Add(k_ilm);
            gb2.Controls.Add(k_graf);
            gb2.Controls.Add(ch_lek);
            gb2.Controls.Add(ch_nad);
            gb2.Controls.Add(ch_g);
            gb2.Controls.Add(ch_k);
            gb2.Controls.Add(ch_rec);
            gb2.Controls.Add(k_log);
            gb2.Controls.Add(label40);
            gb2.Controls.Add(k_ur);
            gb2.Controls.Add(label26);
            gb2.Controls.Add(k_emp);
            gb2.Controls.Add(tb_kass);
            gb2.Controls.Add(label37);
            gb2.Controls.Add(k_kom);
            gb2.Controls.Add(k_tel);
            gb2.Controls.Add(label32);
            gb2.Controls.Add(label27);
            gb2.Controls.Add(k_folder);
            gb2.Controls.Add(label4);
            gb2.Controls.Add(k_uwg);
            gb2.Controls.Add(k_has);
            gb2.Controls.Add(l_has);
            gb2.Controls.Add(label12);
            gb2.Controls.Add(label9);
            gb2.Controls.Add(l_log);
            gb2.Controls.Add(ch_admin);
            gb2.Controls.Add(k_kod);
            gb2.Controls.Add(label8);
            gb2.Controls.Add(label1);
            gb2.Controls.Add(label5);
            gb2.Controls.Add(label6);
            gb2.Controls.Add(bt_kor);
            gb2.Controls.Add(k_naz);
            gb2.Controls.Add(label7);
            gb2.Controls.Add(k_im);
            gb2.Controls.Add(k_em);
            gb2.Controls.Add(bt_new);
            gb2.Location = new Point(2, 9);
            gb2.Name = "gb2";
            gb2.Size = new Size(731, 258);
            gb2.TabIndex = 0;
            gb2.TabStop = false;
            gb2.Text = "Szczegóły";
            // 
            // tb_pesel
            // 
            tb_pesel.Location = new Point(469, 35);
            tb_pesel.MaxLength = 30;
            tb_pesel.Name = "tb_pesel";
            tb_pesel.Size = new Size(100, 20);
            tb_pesel.TabIndex = 11;
            // 
            // tb_nip
            // 
            tb_nip.Location = new Point(625, 35);
            tb_nip.MaxLength = 30;
            tb_nip.Name = "tb_nip";
            tb_nip.Size = new Size(100, 20);
            tb_nip.TabIndex = 12;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(579, 38);
            label15.Name = "label15";
            label15.Size = new Size(25, 13);
            label15.TabIndex = 143;
            label15.Text = "NIP";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(403, 38);
            label16.Name = "label16";
            label16.Size = new Size(41, 13);
            label16.TabIndex = 142;
            label16.Text = "PESEL";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(403, 15);
            label13.Name = "label13";
            label13.Size = new Size(65, 13);
            label13.TabIndex = 139;
            label13.Text = "Specjalność";
            // 
            // tb_spec
            // 
            tb_spec.Location = new Point(469, 12);
            tb_spec.MaxLength = 100;
            tb_spec.Name = "tb_spec";
            tb_spec.Size = new Size(256, 20);
            tb_spec.TabIndex = 10;
            // 
            // ch_pie
            // 
            ch_pie.AutoSize = true;
            ch_pie.Location = new Point(6, 187);
            ch_pie.Name = "ch_pie";
            ch_pie.Size = new Size(83, 17);
            ch_pie.TabIndex = 137;
            ch_pie.TabStop = false;
            ch_pie.Text = "pielęgniarka";
            ch_pie.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(222, 172);
            label2.Name = "label2";
            label2.Size = new Size(56, 13);
            label2.TabIndex = 136;
            label2.Text = "ilość minut";
            // 
            // k_ilm
            // 
            k_ilm.Location = new Point(284, 169);
            k_ilm.MaxLength = 3;
            k_ilm.Name = "k_ilm";
            k_ilm.Size = new Size(42, 20);
            k_ilm.TabIndex = 7;
            k_ilm.TextAlign = HorizontalAlignment.Right;
            // 
            // k_graf
            // 
            k_graf.Location = new Point(171, 169);
            k_graf.MaxLength = 3;
            k_graf.Name = "k_graf";
            k_graf.Size = new Size(48, 20);
            k_graf.TabIndex = 6;
            k_graf.TextAlign = HorizontalAlignment.Right;
            // 
            // ch_lek
            // 
            ch_lek.AutoSize = true;
            ch_lek.Location = new Point(6, 171);
            ch_lek.Name = "ch_lek";
            ch_lek.Size = new Size(156, 17);
            ch_lek.TabIndex = 133;
            ch_lek.TabStop = false;
            ch_lek.Text = "lekarz- w grafiku na pozycji:";
            ch_lek.UseVisualStyleBackColor = true;
            // 
            // k_log
            // 
            k_log.Location = new Point(70, 81);
            k_log.MaxLength = 30;
            k_log.Name = "k_log";
            k_log.Size = new Size(100, 20);
            k_log.TabIndex = 4;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new Point(466, 153);
            label40.Name = "label40";
            label40.Size = new Size(148, 13);
            label40.TabIndex = 119;
            label40.Text = "Hasło do poczty (opcjonalnie)";
            // 
            // k_ur
            // 
            k_ur.CharacterCasing = CharacterCasing.Upper;
            k_ur.Location = new Point(625, 81);
            k_ur.MaxLength = 20;
            k_ur.Name = "k_ur";
            k_ur.Size = new Size(100, 20);
            k_ur.TabIndex = 16;
            k_ur.TextAlign = HorizontalAlignment.Right;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(574, 84);
            label26.Name = "label26";
            label26.Size = new Size(45, 13);
            label26.TabIndex = 92;
            label26.Text = "Data ur.";
            // 
            // k_emp
            // 
            k_emp.Location = new Point(625, 150);
            k_emp.MaxLength = 50;
            k_emp.Name = "k_emp";
            k_emp.PasswordChar = '*';
            k_emp.Size = new Size(100, 20);
            k_emp.TabIndex = 19;
            // 
            // tb_kass
            // 
            tb_kass.CharacterCasing = CharacterCasing.Upper;
            tb_kass.Location = new Point(284, 227);
            tb_kass.MaxLength = 200;
            tb_kass.Name = "tb_kass";
            tb_kass.Size = new Size(82, 20);
            tb_kass.TabIndex = 112;
            tb_kass.TabStop = false;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new Point(146, 230);
            label37.Name = "label37";
            label37.Size = new Size(132, 13);
            label37.TabIndex = 113;
            label37.Text = "Dostępne kasy (np.5,1,12)";
            // 
            // k_kom
            // 
            k_kom.Location = new Point(469, 81);
            k_kom.MaxLength = 30;
            k_kom.Name = "k_kom";
            k_kom.Size = new Size(100, 20);
            k_kom.TabIndex = 14;
            // 
            // k_tel
            // 
            k_tel.Location = new Point(469, 104);
            k_tel.MaxLength = 30;
            k_tel.Name = "k_tel";
            k_tel.Size = new Size(100, 20);
            k_tel.TabIndex = 15;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(6, 230);
            label32.Name = "label32";
            label32.Size = new Size(21, 13);
            label32.TabIndex = 102;
            label32.Text = "lub";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(403, 183);
            label27.Name = "label27";
            label27.Size = new Size(36, 13);
            label27.TabIndex = 95;
            label27.Text = "Folder";
            // 
            // k_folder
            // 
            k_folder.CharacterCasing = CharacterCasing.Upper;
            k_folder.Location = new Point(469, 181);
            k_folder.MaxLength = 200;
            k_folder.Name = "k_folder";
            k_folder.Size = new Size(256, 20);
            k_folder.TabIndex = 20;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(403, 207);
            label4.Name = "label4";
            label4.Size = new Size(54, 13);
            label4.TabIndex = 83;
            label4.Text = "Inf.Klucze";
            // 
            // k_uwg
            // 
            k_uwg.Location = new Point(469, 204);
            k_uwg.MaxLength = 200;
            k_uwg.Name = "k_uwg";
            k_uwg.Size = new Size(256, 20);
            k_uwg.TabIndex = 21;
            // 
            // k_has
            // 
            k_has.Location = new Point(226, 81);
            k_has.MaxLength = 30;
            k_has.Name = "k_has";
            k_has.PasswordChar = '*';
            k_has.Size = new Size(100, 20);
            k_has.TabIndex = 5;
            // 
            // l_has
            // 
            l_has.AutoSize = true;
            l_has.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            l_has.Location = new Point(176, 84);
            l_has.Name = "l_has";
            l_has.Size = new Size(41, 13);
            l_has.TabIndex = 81;
            l_has.Text = "Hasło";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(3, 107);
            label12.Name = "label12";
            label12.Size = new Size(66, 13);
            label12.TabIndex = 60;
            label12.Text = "Uprawnienia";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(403, 130);
            label9.Name = "label9";
            label9.Size = new Size(61, 13);
            label9.TabIndex = 50;
            label9.Text = "Adres email";
            // 
            // l_log
            // 
            l_log.AutoSize = true;
            l_log.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            l_log.Location = new Point(4, 84);
            l_log.Name = "l_log";
            l_log.Size = new Size(65, 13);
            l_log.TabIndex = 47;
            l_log.Text = "Login CV_";
            // 
            // ch_admin
            // 
            ch_admin.AutoSize = true;
            ch_admin.Location = new Point(28, 229);
            ch_admin.Name = "ch_admin";
            ch_admin.Size = new Size(85, 17);
            ch_admin.TabIndex = 43;
            ch_admin.TabStop = false;
            ch_admin.Text = "administrator";
            ch_admin.UseVisualStyleBackColor = true;
            ch_admin.CheckedChanged += new EventHandler(ch_admin_CheckedChanged);
            // 
            // k_kod
            // 
            k_kod.Location = new Point(102, 12);
            k_kod.MaxLength = 6;
            k_kod.Name = "k_kod";
            k_kod.Size = new Size(34, 20);
            k_kod.TabIndex = 1;
            k_kod.TextAlign = HorizontalAlignment.Right;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(403, 107);
            label8.Name = "label8";
            label8.Size = new Size(62, 13);
            label8.TabIndex = 38;
            label8.Text = "Tel.stacjon.";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            label1.Location = new Point(3, 15);
            label1.Name = "label1";
            label1.Size = new Size(98, 13);
            label1.TabIndex = 19;
            label1.Text = "Kod pracownika";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            label5.Location = new Point(3, 38);
            label5.Name = "label5";
            label5.Size = new Size(30, 13);
            label5.TabIndex = 32;
            label5.Text = "Imię";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            label6.Location = new Point(3, 61);
            label6.Name = "label6";
            label6.Size = new Size(61, 13);
            label6.TabIndex = 34;
            label6.Text = "Nazwisko";
            // 
            // bt_kor
            // 
            bt_kor.BackColor = Color.White;
            bt_kor.FlatAppearance.BorderSize = 0;
            bt_kor.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_kor.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_kor.FlatStyle = FlatStyle.Popup;
            bt_kor.Location = new Point(469, 227);
            bt_kor.Name = "bt_kor";
            bt_kor.Size = new Size(100, 23);
            bt_kor.TabIndex = 32;
            bt_kor.TabStop = false;
            bt_kor.Text = "Popraw dane";
            bt_kor.UseVisualStyleBackColor = false;
            bt_kor.Click += new EventHandler(bt_kor_Click);
            // 
            // k_naz
            // 
            k_naz.Location = new Point(70, 58);
            k_naz.MaxLength = 40;
            k_naz.Name = "k_naz";
            k_naz.Size = new Size(256, 20);
            k_naz.TabIndex = 3;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(403, 84);
            label7.Name = "label7";
            label7.Size = new Size(63, 13);
            label7.TabIndex = 36;
            label7.Text = "Tel.komórk.";
            // 
            // k_im
            // 
            k_im.Location = new Point(70, 35);
            k_im.MaxLength = 40;
            k_im.Name = "k_im";
            k_im.Size = new Size(256, 20);
            k_im.TabIndex = 2;
            // 
            // k_em
            // 
            k_em.CharacterCasing = CharacterCasing.Lower;
            k_em.Location = new Point(469, 127);
            k_em.MaxLength = 64;
            k_em.Name = "k_em";
            k_em.Size = new Size(256, 20);
            k_em.TabIndex = 18;
            // 
            // bt_new
            // 
            bt_new.BackColor = Color.White;
            bt_new.FlatAppearance.BorderSize = 0;
            bt_new.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_new.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_new.FlatStyle = FlatStyle.Popup;
            bt_new.Location = new Point(625, 227);
            bt_new.Name = "bt_new";
            bt_new.Size = new Size(100, 23);
            bt_new.TabIndex = 24;
            bt_new.TabStop = false;
            bt_new.Text = "Nowy pracownik";
            bt_new.UseVisualStyleBackColor = false;
            bt_new.Click += new EventHandler(bt_new_Click);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(tb_nfz);
            tabPage2.Controls.Add(label14);
            tabPage2.Controls.Add(tb_upr);
            tabPage2.Controls.Add(tb_us);
            tabPage2.Controls.Add(label10);
            tabPage2.Controls.Add(label11);
            tabPage2.Controls.Add(k_ksef);
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(k_mac_imei);
            tabPage2.Controls.Add(ch_cv_img);
            tabPage2.Controls.Add(label42);
            tabPage2.Controls.Add(rt_info);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(732, 273);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Informacje dodatkowe";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // tb_nfz
            // 
            tb_nfz.Location = new Point(163, 29);
            tb_nfz.MaxLength = 2;
            tb_nfz.Name = "tb_nfz";
            tb_nfz.Size = new Size(57, 20);
            tb_nfz.TabIndex = 3;
            tb_nfz.TextAlign = HorizontalAlignment.Right;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(133, 32);
            label14.Name = "label14";
            label14.Size = new Size(28, 13);
            label14.TabIndex = 140;
            label14.Text = "NFZ";
            // 
            // tb_upr
            // 
            tb_upr.Location = new Point(70, 6);
            tb_upr.MaxLength = 30;
            tb_upr.Name = "tb_upr";
            tb_upr.Size = new Size(150, 20);
            tb_upr.TabIndex = 1;
            // 
            // tb_us
            // 
            tb_us.Location = new Point(70, 29);
            tb_us.MaxLength = 4;
            tb_us.Name = "tb_us";
            tb_us.Size = new Size(57, 20);
            tb_us.TabIndex = 2;
            tb_us.TextAlign = HorizontalAlignment.Right;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(4, 32);
            label10.Name = "label10";
            label10.Size = new Size(60, 13);
            label10.TabIndex = 138;
            label10.Text = "Kod urz.sk.";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(4, 9);
            label11.Name = "label11";
            label11.Size = new Size(70, 13);
            label11.TabIndex = 137;
            label11.Text = "Nr.uprawnień";
            // 
            // k_ksef
            // 
            k_ksef.Location = new Point(470, 6);
            k_ksef.MaxLength = 36;
            k_ksef.Name = "k_ksef";
            k_ksef.PasswordChar = '*';
            k_ksef.Size = new Size(256, 20);
            k_ksef.TabIndex = 5;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(404, 9);
            label3.Name = "label3";
            label3.Size = new Size(67, 13);
            label3.TabIndex = 134;
            label3.Text = "Token KSeF";
            // 
            // k_mac_imei
            // 
            k_mac_imei.Location = new Point(70, 72);
            k_mac_imei.MaxLength = 20;
            k_mac_imei.Name = "k_mac_imei";
            k_mac_imei.Size = new Size(150, 20);
            k_mac_imei.TabIndex = 4;
            // 
            // ch_cv_img
            // 
            ch_cv_img.AutoSize = true;
            ch_cv_img.Location = new Point(226, 74);
            ch_cv_img.Name = "ch_cv_img";
            ch_cv_img.Size = new Size(101, 17);
            ch_cv_img.TabIndex = 125;
            ch_cv_img.Text = "zgoda na smarf,";
            ch_cv_img.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new Point(4, 75);
            label42.Name = "label42";
            label42.Size = new Size(68, 13);
            label42.TabIndex = 126;
            label42.Text = "Tel.ID (MAC)";
            // 
            // rt_info
            // 
            rt_info.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rt_info.Location = new Point(3, 95);
            rt_info.Name = "rt_info";
            rt_info.Size = new Size(726, 175);
            rt_info.TabIndex = 0;
            rt_info.Text = "";
            // 
            // ch_blok
            // 
            ch_blok.AutoSize = true;
            ch_blok.Location = new Point(6, 273);
            ch_blok.Name = "ch_blok";
            ch_blok.Size = new Size(125, 17);
            ch_blok.TabIndex = 122;
            ch_blok.TabStop = false;
            ch_blok.Text = "blokada - nie pracuje";
            ch_blok.UseVisualStyleBackColor = true;
            ch_blok.CheckedChanged += new EventHandler(ch_blok_CheckedChanged);
            // 
            // lb_fks
            // 
            lb_fks.AutoSize = true;
            lb_fks.Location = new Point(83, 192);
            lb_fks.Name = "lb_fks";
            lb_fks.Size = new Size(127, 13);
            lb_fks.TabIndex = 121;
            lb_fks.TabStop = true;
            lb_fks.Text = "pobierz faksymile podpisu";
            lb_fks.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_fks_LinkClicked);
            // 
            // lb_zdj
            // 
            lb_zdj.AutoSize = true;
            lb_zdj.Location = new Point(2, 192);
            lb_zdj.Name = "lb_zdj";
            lb_zdj.Size = new Size(77, 13);
            lb_zdj.TabIndex = 120;
            lb_zdj.TabStop = true;
            lb_zdj.Text = "pobierz zdjęcie";
            lb_zdj.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_zdj_LinkClicked);
            // 
            // pcb
            // 
            pcb.BorderStyle = BorderStyle.FixedSingle;
            pcb.Location = new Point(1, 8);
            pcb.Name = "pcb";
            pcb.Size = new Size(210, 181);
            pcb.TabIndex = 26;
            pcb.TabStop = false;
            // 
            // pcf
            // 
            pcf.Location = new Point(217, 8);
            pcf.Name = "pcf";
            pcf.Size = new Size(17, 296);
            pcf.TabIndex = 100;
            pcf.TabStop = false;
            // 
            // lab_rej
            // 
            lab_rej.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lab_rej.AutoSize = true;
            lab_rej.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Regular, GraphicsUnit.Point, 238);
            lab_rej.Location = new Point(4, 296);
            lab_rej.Name = "lab_rej";
            lab_rej.Size = new Size(21, 12);
            lab_rej.TabIndex = 56;
            lab_rej.Text = "Info";
            // 
            // bt_det
            // 
            bt_det.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_det.BackColor = Color.FromArgb(224, 224, 224);
            bt_det.FlatAppearance.BorderSize = 0;
            bt_det.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_det.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_det.FlatStyle = FlatStyle.Flat;
            bt_det.Location = new Point(751, 5);
            bt_det.Name = "bt_det";
            bt_det.Size = new Size(74, 23);
            bt_det.TabIndex = 111;
            bt_det.Text = "Szczegóły";
            bt_det.UseVisualStyleBackColor = false;
            bt_det.Visible = false;
            bt_det.Click += new EventHandler(bt_det_Click);
            // 
            // lb_ref
            // 
            lb_ref.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lb_ref.AutoSize = true;
            lb_ref.Location = new Point(718, 10);
            lb_ref.Name = "lb_ref";
            lb_ref.Size = new Size(93, 13);
            lb_ref.TabIndex = 113;
            lb_ref.TabStop = true;
            lb_ref.Text = "Historia logowania";
            lb_ref.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_ref_LinkClicked);
            // 
            // bt_dr
            // 
            bt_dr.BackColor = Color.White;
            bt_dr.Enabled = false;
            bt_dr.FlatAppearance.BorderSize = 0;
            bt_dr.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_dr.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_dr.FlatStyle = FlatStyle.Flat;
            bt_dr.Location = new Point(210, 5);
            bt_dr.Name = "bt_dr";
            bt_dr.Size = new Size(255, 23);
            bt_dr.TabIndex = 115;
            bt_dr.Text = "Zestawienia czasu pracy / lista pracowników";
            bt_dr.UseVisualStyleBackColor = false;
            bt_dr.MouseDown += new MouseEventHandler(bt_dr_MouseDown);
            // 
            // dtp_prac
            // 
            dtp_prac.CustomFormat = "yyyy-MM";
            dtp_prac.Format = DateTimePickerFormat.Custom;
            dtp_prac.Location = new Point(140, 7);
            dtp_prac.Name = "dtp_prac";
            dtp_prac.Size = new Size(64, 20);
            dtp_prac.TabIndex = 114;
            // 
            // pole_seek
            // 
            pole_seek.Location = new Point(6, 7);
            pole_seek.Name = "pole_seek";
            pole_seek.Size = new Size(128, 20);
            pole_seek.TabIndex = 108;
            pole_seek.TextChanged += new EventHandler(pole_seek_TextChanged);
            // 
            // bt_end
            // 
            bt_end.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_end.BackColor = Color.FromArgb(224, 224, 224);
            bt_end.FlatAppearance.BorderSize = 0;
            bt_end.FlatAppearance.MouseDownBackColor = Color.Yellow;
            bt_end.FlatAppearance.MouseOverBackColor = Color.Silver;
            bt_end.FlatStyle = FlatStyle.Flat;
            bt_end.Location = new Point(914, 5);
            bt_end.Name = "bt_end";
            bt_end.Size = new Size(75, 23);
            bt_end.TabIndex = 109;
            bt_end.Text = "Zamknij";
            bt_end.UseVisualStyleBackColor = false;
            bt_end.Click += new EventHandler(bt_end_Click);
            // 
            // form_prc
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(995, 578);
            Controls.Add(bt_doks);
            Controls.Add(spc_main);
            Controls.Add(bt_det);
            Controls.Add(lb_ref);
            Controls.Add(bt_dr);
            Controls.Add(dtp_prac);
            Controls.Add(pole_seek);
            Controls.Add(bt_end);
            KeyPreview = true;
            Name = "form_prc";
            Text = "form_prc";
            Deactivate += new EventHandler(form_prc_Deactivate);
            KeyPress += new KeyPressEventHandler(form_prc_KeyPress_1);
            spc_ur.Panel1.ResumeLayout(false);
            spc_ur.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spc_ur).EndInit();
            spc_ur.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            gb_dod.ResumeLayout(false);
            gb_dod.PerformLayout();
            gb_lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid2).EndInit();
            spc_main.Panel1.ResumeLayout(false);
            spc_main.Panel2.ResumeLayout(false);
            spc_main.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spc_main).EndInit();
            spc_main.ResumeLayout(false);
            spc_up.Panel1.ResumeLayout(false);
            spc_up.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spc_up).EndInit();
            spc_up.ResumeLayout(false);
            gb1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid1).EndInit();
            tabPrac.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            gb2.ResumeLayout(false);
            gb2.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pcb).EndInit();
            ((System.ComponentModel.ISupportInitialize)pcf).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        //============================================
    }
}

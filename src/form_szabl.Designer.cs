namespace TALTAREL
{
    partial class form_szabl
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
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.pn_lista = new System.Windows.Forms.Panel();
            this.gb_nazwa = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_lp = new System.Windows.Forms.TextBox();
            this.tb_nazwa = new System.Windows.Forms.TextBox();
            this.gb_tresc = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rt_tresc = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_save = new System.Windows.Forms.LinkLabel();
            this.lb_kor = new System.Windows.Forms.LinkLabel();
            this.lb_new = new System.Windows.Forms.LinkLabel();
            this.bt_end = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.ch_del = new System.Windows.Forms.CheckBox();
            this.lb_ref = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.gb_nazwa.SuspendLayout();
            this.gb_tresc.SuspendLayout();
            this.SuspendLayout();
            // 
            // spc_main
            // 
            this.spc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc_main.Location = new System.Drawing.Point(12, 32);
            this.spc_main.Name = "spc_main";
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.pn_lista);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.gb_nazwa);
            this.spc_main.Panel2.Controls.Add(this.gb_tresc);
            this.spc_main.Size = new System.Drawing.Size(860, 397);
            this.spc_main.SplitterDistance = 490;
            this.spc_main.TabIndex = 1;
            // 
            // pn_lista
            // 
            this.pn_lista.AutoScroll = true;
            this.pn_lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_lista.Location = new System.Drawing.Point(0, 0);
            this.pn_lista.Name = "pn_lista";
            this.pn_lista.Size = new System.Drawing.Size(490, 397);
            this.pn_lista.TabIndex = 0;
            // 
            // gb_nazwa
            // 
            this.gb_nazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_nazwa.Controls.Add(this.label7);
            this.gb_nazwa.Controls.Add(this.tb_lp);
            this.gb_nazwa.Controls.Add(this.tb_nazwa);
            this.gb_nazwa.Location = new System.Drawing.Point(0, 3);
            this.gb_nazwa.Name = "gb_nazwa";
            this.gb_nazwa.Size = new System.Drawing.Size(366, 39);
            this.gb_nazwa.TabIndex = 1;
            this.gb_nazwa.TabStop = false;
            this.gb_nazwa.Text = "Nazwa szablonu";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(301, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(22, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Lp.";
            // 
            // tb_lp
            // 
            this.tb_lp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_lp.Location = new System.Drawing.Point(329, 14);
            this.tb_lp.MaxLength = 3;
            this.tb_lp.Name = "tb_lp";
            this.tb_lp.Size = new System.Drawing.Size(31, 20);
            this.tb_lp.TabIndex = 2;
            this.tb_lp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_nazwa
            // 
            this.tb_nazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_nazwa.Location = new System.Drawing.Point(6, 14);
            this.tb_nazwa.MaxLength = 100;
            this.tb_nazwa.Name = "tb_nazwa";
            this.tb_nazwa.Size = new System.Drawing.Size(289, 20);
            this.tb_nazwa.TabIndex = 0;
            // 
            // gb_tresc
            // 
            this.gb_tresc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_tresc.Controls.Add(this.label6);
            this.gb_tresc.Controls.Add(this.label5);
            this.gb_tresc.Controls.Add(this.label4);
            this.gb_tresc.Controls.Add(this.label3);
            this.gb_tresc.Controls.Add(this.label2);
            this.gb_tresc.Controls.Add(this.rt_tresc);
            this.gb_tresc.Controls.Add(this.label1);
            this.gb_tresc.Location = new System.Drawing.Point(0, 48);
            this.gb_tresc.Name = "gb_tresc";
            this.gb_tresc.Size = new System.Drawing.Size(366, 349);
            this.gb_tresc.TabIndex = 2;
            this.gb_tresc.TabStop = false;
            this.gb_tresc.Text = "Treść";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 275);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(154, 13);
            this.label6.TabIndex = 128;
            this.label6.Text = "<<GODZINA>> - aktualny czas";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 327);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(182, 13);
            this.label5.TabIndex = 127;
            this.label5.Text = "<<DATAZ>> - data otwarcia zlecenia";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 314);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 13);
            this.label4.TabIndex = 126;
            this.label4.Text = "<<ZLECENIE>>  numer zlecenia";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 301);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(186, 13);
            this.label3.TabIndex = 125;
            this.label3.Text = "<<NAZWISKO>> - nazwisko pacjenta";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 288);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 13);
            this.label2.TabIndex = 124;
            this.label2.Text = "<<IMIE>> - imię pacjenta";
            // 
            // rt_tresc
            // 
            this.rt_tresc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_tresc.Location = new System.Drawing.Point(3, 16);
            this.rt_tresc.Name = "rt_tresc";
            this.rt_tresc.Size = new System.Drawing.Size(360, 243);
            this.rt_tresc.TabIndex = 0;
            this.rt_tresc.Text = "";
            this.rt_tresc.DoubleClick += new System.EventHandler(this.rt_tresc_DoubleClick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 262);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 123;
            this.label1.Text = "<<DATA>> - data dzisiejsza";
            // 
            // lb_save
            // 
            this.lb_save.AutoSize = true;
            this.lb_save.Location = new System.Drawing.Point(656, 10);
            this.lb_save.Name = "lb_save";
            this.lb_save.Size = new System.Drawing.Size(77, 13);
            this.lb_save.TabIndex = 4;
            this.lb_save.TabStop = true;
            this.lb_save.Text = "zapisz na liście";
            this.lb_save.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_save_LinkClicked);
            // 
            // lb_kor
            // 
            this.lb_kor.AutoSize = true;
            this.lb_kor.Location = new System.Drawing.Point(592, 10);
            this.lb_kor.Name = "lb_kor";
            this.lb_kor.Size = new System.Drawing.Size(46, 13);
            this.lb_kor.TabIndex = 3;
            this.lb_kor.TabStop = true;
            this.lb_kor.Text = "skoryguj";
            this.lb_kor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_kor_LinkClicked);
            // 
            // lb_new
            // 
            this.lb_new.AutoSize = true;
            this.lb_new.Location = new System.Drawing.Point(515, 10);
            this.lb_new.Name = "lb_new";
            this.lb_new.Size = new System.Drawing.Size(71, 13);
            this.lb_new.TabIndex = 2;
            this.lb_new.TabStop = true;
            this.lb_new.Text = "nowy szablon";
            this.lb_new.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_new_LinkClicked);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_end.FlatAppearance.BorderSize = 0;
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(803, 5);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 1;
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ok.BackColor = System.Drawing.Color.White;
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Location = new System.Drawing.Point(699, 432);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(179, 23);
            this.bt_ok.TabIndex = 3;
            this.bt_ok.Text = "Przenieś notatkę do zlecenia";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // ch_del
            // 
            this.ch_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_del.AutoSize = true;
            this.ch_del.Location = new System.Drawing.Point(61, 438);
            this.ch_del.Name = "ch_del";
            this.ch_del.Size = new System.Drawing.Size(137, 17);
            this.ch_del.TabIndex = 122;
            this.ch_del.Text = "pokaż również usunięte";
            this.ch_del.UseVisualStyleBackColor = true;
            // 
            // lb_ref
            // 
            this.lb_ref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_ref.AutoSize = true;
            this.lb_ref.Location = new System.Drawing.Point(10, 439);
            this.lb_ref.Name = "lb_ref";
            this.lb_ref.Size = new System.Drawing.Size(45, 13);
            this.lb_ref.TabIndex = 121;
            this.lb_ref.TabStop = true;
            this.lb_ref.Text = "odśwież";
            this.lb_ref.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_ref_LinkClicked);
            // 
            // form_szabl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.lb_save);
            this.Controls.Add(this.lb_kor);
            this.Controls.Add(this.lb_new);
            this.Controls.Add(this.ch_del);
            this.Controls.Add(this.lb_ref);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.spc_main);
            this.KeyPreview = true;
            this.Name = "form_szabl";
            this.Text = "Moje szablony";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_szabl_KeyPress);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.gb_nazwa.ResumeLayout(false);
            this.gb_nazwa.PerformLayout();
            this.gb_tresc.ResumeLayout(false);
            this.gb_tresc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.Panel pn_lista;
        private System.Windows.Forms.GroupBox gb_tresc;
        private System.Windows.Forms.Button bt_end;
        private System.Windows.Forms.GroupBox gb_nazwa;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.TextBox tb_nazwa;
        private System.Windows.Forms.RichTextBox rt_tresc;
        private System.Windows.Forms.LinkLabel lb_save;
        private System.Windows.Forms.LinkLabel lb_kor;
        private System.Windows.Forms.LinkLabel lb_new;
        private System.Windows.Forms.CheckBox ch_del;
        private System.Windows.Forms.LinkLabel lb_ref;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_lp;
    }
}

namespace TALTAREL
{
    partial class form_usl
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
            this.gb_lista = new System.Windows.Forms.GroupBox();
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.bt_end = new System.Windows.Forms.Button();
            this.gb_det = new System.Windows.Forms.GroupBox();
            this.lb_save = new System.Windows.Forms.LinkLabel();
            this.lb_kor = new System.Windows.Forms.LinkLabel();
            this.lb_new = new System.Windows.Forms.LinkLabel();
            this.tb_grupa = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_netto = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_brutto = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_vat = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_kat = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rt_opis = new System.Windows.Forms.RichTextBox();
            this.tb_kod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_kat = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.gb_lista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.gb_det.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_lista
            // 
            this.gb_lista.Controls.Add(this.grid1);
            this.gb_lista.Location = new System.Drawing.Point(6, 35);
            this.gb_lista.Name = "gb_lista";
            this.gb_lista.Size = new System.Drawing.Size(770, 390);
            this.gb_lista.TabIndex = 0;
            this.gb_lista.TabStop = false;
            this.gb_lista.Text = "Dostępne usługi / procedury";
            // 
            // grid1
            // 
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(3, 16);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(764, 371);
            this.grid1.TabIndex = 1;
            this.grid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid1_CellFormatting);
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.bt_end.FlatAppearance.BorderSize = 0;
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(701, 6);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 110;
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // gb_det
            // 
            this.gb_det.Controls.Add(this.lb_save);
            this.gb_det.Controls.Add(this.lb_kor);
            this.gb_det.Controls.Add(this.lb_new);
            this.gb_det.Controls.Add(this.tb_grupa);
            this.gb_det.Controls.Add(this.label9);
            this.gb_det.Controls.Add(this.label7);
            this.gb_det.Controls.Add(this.tb_netto);
            this.gb_det.Controls.Add(this.label5);
            this.gb_det.Controls.Add(this.tb_brutto);
            this.gb_det.Controls.Add(this.label8);
            this.gb_det.Controls.Add(this.cb_vat);
            this.gb_det.Controls.Add(this.label4);
            this.gb_det.Controls.Add(this.cb_kat);
            this.gb_det.Controls.Add(this.label3);
            this.gb_det.Controls.Add(this.label2);
            this.gb_det.Controls.Add(this.rt_opis);
            this.gb_det.Controls.Add(this.tb_kod);
            this.gb_det.Controls.Add(this.label1);
            this.gb_det.Location = new System.Drawing.Point(6, 431);
            this.gb_det.Name = "gb_det";
            this.gb_det.Size = new System.Drawing.Size(767, 119);
            this.gb_det.TabIndex = 111;
            this.gb_det.TabStop = false;
            this.gb_det.Text = "Szczegóły";
            // 
            // lb_save
            // 
            this.lb_save.AutoSize = true;
            this.lb_save.Location = new System.Drawing.Point(716, 94);
            this.lb_save.Name = "lb_save";
            this.lb_save.Size = new System.Drawing.Size(36, 13);
            this.lb_save.TabIndex = 41;
            this.lb_save.TabStop = true;
            this.lb_save.Text = "zapisz";
            this.lb_save.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_save_LinkClicked);
            // 
            // lb_kor
            // 
            this.lb_kor.AutoSize = true;
            this.lb_kor.Location = new System.Drawing.Point(664, 94);
            this.lb_kor.Name = "lb_kor";
            this.lb_kor.Size = new System.Drawing.Size(46, 13);
            this.lb_kor.TabIndex = 40;
            this.lb_kor.TabStop = true;
            this.lb_kor.Text = "skoryguj";
            this.lb_kor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_kor_LinkClicked);
            // 
            // lb_new
            // 
            this.lb_new.AutoSize = true;
            this.lb_new.Location = new System.Drawing.Point(589, 94);
            this.lb_new.Name = "lb_new";
            this.lb_new.Size = new System.Drawing.Size(69, 13);
            this.lb_new.TabIndex = 39;
            this.lb_new.TabStop = true;
            this.lb_new.Text = "nowa usługa";
            this.lb_new.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_new_LinkClicked);
            // 
            // tb_grupa
            // 
            this.tb_grupa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_grupa.Location = new System.Drawing.Point(95, 91);
            this.tb_grupa.MaxLength = 3;
            this.tb_grupa.Name = "tb_grupa";
            this.tb_grupa.Size = new System.Drawing.Size(45, 20);
            this.tb_grupa.TabIndex = 38;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 13);
            this.label9.TabIndex = 37;
            this.label9.Text = "Grupa rabatowa";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(733, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "PLN";
            // 
            // tb_netto
            // 
            this.tb_netto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_netto.Location = new System.Drawing.Point(653, 18);
            this.tb_netto.Name = "tb_netto";
            this.tb_netto.Size = new System.Drawing.Size(74, 20);
            this.tb_netto.TabIndex = 32;
            this.tb_netto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tb_netto.TextChanged += new System.EventHandler(this.tb_netto_TextChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(589, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "Cena netto";
            // 
            // tb_brutto
            // 
            this.tb_brutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_brutto.Location = new System.Drawing.Point(653, 69);
            this.tb_brutto.Name = "tb_brutto";
            this.tb_brutto.ReadOnly = true;
            this.tb_brutto.Size = new System.Drawing.Size(74, 20);
            this.tb_brutto.TabIndex = 35;
            this.tb_brutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(589, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 34;
            this.label8.Text = "Cena brutto";
            // 
            // cb_vat
            // 
            this.cb_vat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_vat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_vat.FormattingEnabled = true;
            this.cb_vat.Location = new System.Drawing.Point(691, 41);
            this.cb_vat.Name = "cb_vat";
            this.cb_vat.Size = new System.Drawing.Size(70, 21);
            this.cb_vat.TabIndex = 30;
            this.cb_vat.SelectedIndexChanged += new System.EventHandler(this.tb_netto_TextChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(618, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Stawka VAT";
            // 
            // cb_kat
            // 
            this.cb_kat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_kat.FormattingEnabled = true;
            this.cb_kat.Location = new System.Drawing.Point(70, 66);
            this.cb_kat.Name = "cb_kat";
            this.cb_kat.Size = new System.Drawing.Size(70, 21);
            this.cb_kat.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Kategoria";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Opis";
            // 
            // rt_opis
            // 
            this.rt_opis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_opis.Location = new System.Drawing.Point(146, 18);
            this.rt_opis.Name = "rt_opis";
            this.rt_opis.Size = new System.Drawing.Size(437, 93);
            this.rt_opis.TabIndex = 2;
            this.rt_opis.Text = "";
            // 
            // tb_kod
            // 
            this.tb_kod.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_kod.Location = new System.Drawing.Point(70, 18);
            this.tb_kod.MaxLength = 12;
            this.tb_kod.Name = "tb_kod";
            this.tb_kod.Size = new System.Drawing.Size(70, 20);
            this.tb_kod.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kod usługi";
            // 
            // bt_kat
            // 
            this.bt_kat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_kat.BackColor = System.Drawing.Color.White;
            this.bt_kat.FlatAppearance.BorderSize = 0;
            this.bt_kat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_kat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_kat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_kat.Location = new System.Drawing.Point(591, 6);
            this.bt_kat.Name = "bt_kat";
            this.bt_kat.Size = new System.Drawing.Size(100, 23);
            this.bt_kat.TabIndex = 112;
            this.bt_kat.TabStop = false;
            this.bt_kat.Text = "Kategorie usług";
            this.bt_kat.UseVisualStyleBackColor = false;
            this.bt_kat.Click += new System.EventHandler(this.bt_kat_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(739, 452);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 33;
            this.label6.Text = "PLN";
            // 
            // form_usl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.bt_kat);
            this.Controls.Add(this.gb_det);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.gb_lista);
            this.KeyPreview = true;
            this.Name = "form_usl";
            this.Text = "Katalog usług";
            this.Activated += new System.EventHandler(this.form_usl_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_usl_KeyPress);
            this.gb_lista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.gb_det.ResumeLayout(false);
            this.gb_det.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gb_lista;
        private System.Windows.Forms.Button bt_end;
        private System.Windows.Forms.GroupBox gb_det;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox rt_opis;
        private System.Windows.Forms.TextBox tb_kod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_kat;
        private System.Windows.Forms.ComboBox cb_vat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_kat;
        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.TextBox tb_grupa;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_netto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_brutto;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel lb_save;
        private System.Windows.Forms.LinkLabel lb_kor;
        private System.Windows.Forms.LinkLabel lb_new;
    }
}

namespace TALTAREL
{
    partial class form_doks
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
            this.bt_end = new System.Windows.Forms.Button();
            this.lab_pic = new System.Windows.Forms.Label();
            this.pcb1 = new System.Windows.Forms.PictureBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.lb_ref = new System.Windows.Forms.LinkLabel();
            this.ch_del = new System.Windows.Forms.CheckBox();
            this.bt_plik = new System.Windows.Forms.Button();
            this.bt_scan = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcb1)).BeginInit();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_end
            // 
            this.bt_end.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.bt_end.FlatAppearance.BorderSize = 0;
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(800, 8);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 69;
            this.bt_end.Text = "Koniec";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // lab_pic
            // 
            this.lab_pic.AutoSize = true;
            this.lab_pic.Location = new System.Drawing.Point(91, 168);
            this.lab_pic.Name = "lab_pic";
            this.lab_pic.Size = new System.Drawing.Size(80, 13);
            this.lab_pic.TabIndex = 85;
            this.lab_pic.Text = "podwójny klik...";
            this.lab_pic.Visible = false;
            this.lab_pic.Click += new System.EventHandler(this.lab_pic_DoubleClick);
            // 
            // pcb1
            // 
            this.pcb1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pcb1.Location = new System.Drawing.Point(6, 19);
            this.pcb1.Name = "pcb1";
            this.pcb1.Size = new System.Drawing.Size(266, 317);
            this.pcb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcb1.TabIndex = 84;
            this.pcb1.TabStop = false;
            this.pcb1.Click += new System.EventHandler(this.pcb1_DoubleClick);
            // 
            // gb2
            // 
            this.gb2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gb2.Controls.Add(this.lab_pic);
            this.gb2.Controls.Add(this.pcb1);
            this.gb2.Location = new System.Drawing.Point(597, 37);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(278, 342);
            this.gb2.TabIndex = 68;
            this.gb2.TabStop = false;
            this.gb2.Text = "Podgląd";
            // 
            // grid1
            // 
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Location = new System.Drawing.Point(38, 34);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(240, 150);
            this.grid1.TabIndex = 0;
            this.grid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid1_CellFormatting);
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            this.grid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseDown);
            // 
            // lb_ref
            // 
            this.lb_ref.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lb_ref.AutoSize = true;
            this.lb_ref.Location = new System.Drawing.Point(809, 381);
            this.lb_ref.Name = "lb_ref";
            this.lb_ref.Size = new System.Drawing.Size(66, 13);
            this.lb_ref.TabIndex = 73;
            this.lb_ref.TabStop = true;
            this.lb_ref.Text = "odśwież listę";
            this.lb_ref.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_ref_LinkClicked);
            // 
            // ch_del
            // 
            this.ch_del.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ch_del.AutoSize = true;
            this.ch_del.Location = new System.Drawing.Point(597, 380);
            this.ch_del.Name = "ch_del";
            this.ch_del.Size = new System.Drawing.Size(137, 17);
            this.ch_del.TabIndex = 72;
            this.ch_del.Text = "pokaż również usunięte";
            this.ch_del.UseVisualStyleBackColor = true;
            this.ch_del.CheckedChanged += new System.EventHandler(this.ch_del_CheckedChanged);
            // 
            // bt_plik
            // 
            this.bt_plik.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bt_plik.BackColor = System.Drawing.Color.White;
            this.bt_plik.FlatAppearance.BorderSize = 0;
            this.bt_plik.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_plik.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_plik.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_plik.Location = new System.Drawing.Point(687, 8);
            this.bt_plik.Name = "bt_plik";
            this.bt_plik.Size = new System.Drawing.Size(84, 23);
            this.bt_plik.TabIndex = 71;
            this.bt_plik.Text = "Dołącz plik";
            this.bt_plik.UseVisualStyleBackColor = false;
            this.bt_plik.Click += new System.EventHandler(this.bt_plik_Click);
            // 
            // bt_scan
            // 
            this.bt_scan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.bt_scan.BackColor = System.Drawing.Color.White;
            this.bt_scan.FlatAppearance.BorderSize = 0;
            this.bt_scan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_scan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_scan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_scan.Location = new System.Drawing.Point(597, 8);
            this.bt_scan.Name = "bt_scan";
            this.bt_scan.Size = new System.Drawing.Size(84, 23);
            this.bt_scan.TabIndex = 70;
            this.bt_scan.Text = "Skanuj";
            this.bt_scan.UseVisualStyleBackColor = false;
            this.bt_scan.Click += new System.EventHandler(this.bt_scan_Click);
            // 
            // gb1
            // 
            this.gb1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gb1.Controls.Add(this.grid1);
            this.gb1.Location = new System.Drawing.Point(7, 8);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(584, 392);
            this.gb1.TabIndex = 67;
            this.gb1.TabStop = false;
            this.gb1.Text = "Lista dokumentów";
            // 
            // form_doks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 406);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.lb_ref);
            this.Controls.Add(this.ch_del);
            this.Controls.Add(this.bt_plik);
            this.Controls.Add(this.bt_scan);
            this.Controls.Add(this.gb1);
            this.KeyPreview = true;
            this.Name = "form_doks";
            this.Text = "form_doks";
            this.Activated += new System.EventHandler(this.form_doks_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_doks_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pcb1)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bt_end;
        private System.Windows.Forms.Label lab_pic;
        private System.Windows.Forms.PictureBox pcb1;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.LinkLabel lb_ref;
        private System.Windows.Forms.CheckBox ch_del;
        private System.Windows.Forms.Button bt_plik;
        private System.Windows.Forms.Button bt_scan;
        private System.Windows.Forms.GroupBox gb1;
    }
}

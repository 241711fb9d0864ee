namespace TALTAREL
{
    partial class form_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.pn_lista = new System.Windows.Forms.Panel();
            this.gb_det = new System.Windows.Forms.GroupBox();
            this.pn_det = new System.Windows.Forms.Panel();
            this.lb_det = new System.Windows.Forms.Label();
            this.pb_det = new System.Windows.Forms.PictureBox();
            this.bt_end = new System.Windows.Forms.Button();
            this.bt_dodp = new System.Windows.Forms.Button();
            this.bt_dods = new System.Windows.Forms.Button();
            this.lb_ref = new System.Windows.Forms.LinkLabel();
            this.lb_dr = new System.Windows.Forms.LinkLabel();
            this.ch_del = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.gb_det.SuspendLayout();
            this.pn_det.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_det)).BeginInit();
            this.SuspendLayout();
            // 
            // spc_main
            // 
            this.spc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc_main.Location = new System.Drawing.Point(4, 35);
            this.spc_main.Name = "spc_main";
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.pn_lista);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.gb_det);
            this.spc_main.Size = new System.Drawing.Size(975, 521);
            this.spc_main.SplitterDistance = 552;
            this.spc_main.TabIndex = 0;
            // 
            // pn_lista
            // 
            this.pn_lista.AutoScroll = true;
            this.pn_lista.Location = new System.Drawing.Point(17, 14);
            this.pn_lista.Name = "pn_lista";
            this.pn_lista.Size = new System.Drawing.Size(378, 328);
            this.pn_lista.TabIndex = 0;
            // 
            // gb_det
            // 
            this.gb_det.Controls.Add(this.pn_det);
            this.gb_det.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_det.Location = new System.Drawing.Point(0, 0);
            this.gb_det.Name = "gb_det";
            this.gb_det.Size = new System.Drawing.Size(419, 521);
            this.gb_det.TabIndex = 0;
            this.gb_det.TabStop = false;
            this.gb_det.Text = "Podgląd";
            // 
            // pn_det
            // 
            this.pn_det.Controls.Add(this.lb_det);
            this.pn_det.Controls.Add(this.pb_det);
            this.pn_det.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_det.Location = new System.Drawing.Point(3, 16);
            this.pn_det.Name = "pn_det";
            this.pn_det.Size = new System.Drawing.Size(413, 502);
            this.pn_det.TabIndex = 1;
            // 
            // lb_det
            // 
            this.lb_det.AutoSize = true;
            this.lb_det.ForeColor = System.Drawing.Color.Red;
            this.lb_det.Location = new System.Drawing.Point(13, 13);
            this.lb_det.Name = "lb_det";
            this.lb_det.Size = new System.Drawing.Size(226, 13);
            this.lb_det.TabIndex = 1;
            this.lb_det.Text = "Brak podglądu - kliknij dwa razy żeby otowrzyć";
            this.lb_det.DoubleClick += new System.EventHandler(this.lab_pic_DoubleClick);
            // 
            // pb_det
            // 
            this.pb_det.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_det.Location = new System.Drawing.Point(0, 0);
            this.pb_det.Name = "pb_det";
            this.pb_det.Size = new System.Drawing.Size(413, 502);
            this.pb_det.TabIndex = 0;
            this.pb_det.TabStop = false;
            this.pb_det.DoubleClick += new System.EventHandler(this.pb_det_DoubleClick);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_end.FlatAppearance.BorderSize = 0;
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(904, 5);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 110;
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // bt_dodp
            // 
            this.bt_dodp.BackColor = System.Drawing.Color.White;
            this.bt_dodp.FlatAppearance.BorderSize = 0;
            this.bt_dodp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_dodp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_dodp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_dodp.Location = new System.Drawing.Point(4, 5);
            this.bt_dodp.Name = "bt_dodp";
            this.bt_dodp.Size = new System.Drawing.Size(120, 23);
            this.bt_dodp.TabIndex = 116;
            this.bt_dodp.Text = "Dodaj z pliku";
            this.bt_dodp.UseVisualStyleBackColor = false;
            this.bt_dodp.Click += new System.EventHandler(this.bt_dodp_Click);
            // 
            // bt_dods
            // 
            this.bt_dods.BackColor = System.Drawing.Color.White;
            this.bt_dods.FlatAppearance.BorderSize = 0;
            this.bt_dods.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_dods.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_dods.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_dods.Location = new System.Drawing.Point(130, 5);
            this.bt_dods.Name = "bt_dods";
            this.bt_dods.Size = new System.Drawing.Size(120, 23);
            this.bt_dods.TabIndex = 117;
            this.bt_dods.Text = "Dodaj ze skanera";
            this.bt_dods.UseVisualStyleBackColor = false;
            this.bt_dods.Click += new System.EventHandler(this.bt_dods_Click);
            // 
            // lb_ref
            // 
            this.lb_ref.AutoSize = true;
            this.lb_ref.Location = new System.Drawing.Point(256, 10);
            this.lb_ref.Name = "lb_ref";
            this.lb_ref.Size = new System.Drawing.Size(45, 13);
            this.lb_ref.TabIndex = 118;
            this.lb_ref.TabStop = true;
            this.lb_ref.Text = "odśwież";
            this.lb_ref.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_ref_LinkClicked);
            // 
            // lb_dr
            // 
            this.lb_dr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_dr.AutoSize = true;
            this.lb_dr.Location = new System.Drawing.Point(789, 10);
            this.lb_dr.Name = "lb_dr";
            this.lb_dr.Size = new System.Drawing.Size(109, 13);
            this.lb_dr.TabIndex = 119;
            this.lb_dr.TabStop = true;
            this.lb_dr.Text = "wydrukuj zaznaczone";
            this.lb_dr.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_dr_LinkClicked);
            // 
            // ch_del
            // 
            this.ch_del.AutoSize = true;
            this.ch_del.Location = new System.Drawing.Point(307, 9);
            this.ch_del.Name = "ch_del";
            this.ch_del.Size = new System.Drawing.Size(137, 17);
            this.ch_del.TabIndex = 120;
            this.ch_del.Text = "pokaż również usunięte";
            this.ch_del.UseVisualStyleBackColor = true;
            // 
            // form_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.ch_del);
            this.Controls.Add(this.lb_dr);
            this.Controls.Add(this.lb_ref);
            this.Controls.Add(this.bt_dods);
            this.Controls.Add(this.bt_dodp);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.spc_main);
            this.KeyPreview = true;
            this.Name = "form_form";
            this.Text = "Formularze";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_form_KeyPress);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.gb_det.ResumeLayout(false);
            this.pn_det.ResumeLayout(false);
            this.pn_det.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_det)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer spc_main;
        private System.Windows.Forms.Panel pn_lista;
        private System.Windows.Forms.Panel pn_det;
        private System.Windows.Forms.Label lb_det;
        private System.Windows.Forms.PictureBox pb_det;
        private System.Windows.Forms.GroupBox gb_det;
        private System.Windows.Forms.Button bt_end;
        private System.Windows.Forms.Button bt_dodp;
        private System.Windows.Forms.Button bt_dods;
        private System.Windows.Forms.LinkLabel lb_ref;
        private System.Windows.Forms.LinkLabel lb_dr;
        private System.Windows.Forms.CheckBox ch_del;
    }
}

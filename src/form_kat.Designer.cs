namespace TALTAREL
{
    partial class form_kat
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
            if (disposing && (components != null)) {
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
            this.gb_main = new System.Windows.Forms.GroupBox();
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_kat = new System.Windows.Forms.TextBox();
            this.tb_naz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_save = new System.Windows.Forms.LinkLabel();
            this.lb_new = new System.Windows.Forms.LinkLabel();
            this.gb_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_main
            // 
            this.gb_main.Controls.Add(this.grid1);
            this.gb_main.Location = new System.Drawing.Point(7, 7);
            this.gb_main.Name = "gb_main";
            this.gb_main.Size = new System.Drawing.Size(269, 390);
            this.gb_main.TabIndex = 0;
            this.gb_main.TabStop = false;
            this.gb_main.Text = "Lista kategorii";
            // 
            // grid1
            // 
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.Location = new System.Drawing.Point(3, 16);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(263, 371);
            this.grid1.TabIndex = 2;
            this.grid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid1_CellFormatting);
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 405);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kod ";
            // 
            // tb_kat
            // 
            this.tb_kat.Location = new System.Drawing.Point(36, 403);
            this.tb_kat.MaxLength = 6;
            this.tb_kat.Name = "tb_kat";
            this.tb_kat.Size = new System.Drawing.Size(57, 20);
            this.tb_kat.TabIndex = 2;
            // 
            // tb_naz
            // 
            this.tb_naz.Location = new System.Drawing.Point(36, 426);
            this.tb_naz.MaxLength = 60;
            this.tb_naz.Name = "tb_naz";
            this.tb_naz.Size = new System.Drawing.Size(240, 20);
            this.tb_naz.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 428);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Opis";
            // 
            // lb_save
            // 
            this.lb_save.AutoSize = true;
            this.lb_save.Location = new System.Drawing.Point(241, 406);
            this.lb_save.Name = "lb_save";
            this.lb_save.Size = new System.Drawing.Size(36, 13);
            this.lb_save.TabIndex = 44;
            this.lb_save.TabStop = true;
            this.lb_save.Text = "zapisz";
            this.lb_save.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_save_LinkClicked);
            // 
            // lb_new
            // 
            this.lb_new.AutoSize = true;
            this.lb_new.Location = new System.Drawing.Point(199, 406);
            this.lb_new.Name = "lb_new";
            this.lb_new.Size = new System.Drawing.Size(36, 13);
            this.lb_new.TabIndex = 42;
            this.lb_new.TabStop = true;
            this.lb_new.Text = "nowa ";
            this.lb_new.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_new_LinkClicked);
            // 
            // form_kat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 450);
            this.Controls.Add(this.lb_save);
            this.Controls.Add(this.lb_new);
            this.Controls.Add(this.tb_naz);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_kat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gb_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_kat";
            this.Text = "Kategorie usług";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_kat_KeyPress);
            this.gb_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_main;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_kat;
        private System.Windows.Forms.TextBox tb_naz;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lb_save;
        private System.Windows.Forms.LinkLabel lb_new;
        private System.Windows.Forms.DataGridView grid1;
    }
}

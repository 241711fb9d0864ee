namespace TALTAREL
{
    partial class form_name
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
            this.lb_ver = new System.Windows.Forms.Label();
            this.lab_int = new System.Windows.Forms.Label();
            this.ch_plik = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_wait = new System.Windows.Forms.Label();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_nip = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_ver
            // 
            this.lb_ver.AutoSize = true;
            this.lb_ver.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_ver.Location = new System.Drawing.Point(4, 4);
            this.lb_ver.Name = "lb_ver";
            this.lb_ver.Size = new System.Drawing.Size(47, 12);
            this.lb_ver.TabIndex = 29;
            this.lb_ver.Text = "v.1.00a00";
            // 
            // lab_int
            // 
            this.lab_int.AutoSize = true;
            this.lab_int.ForeColor = System.Drawing.Color.Red;
            this.lab_int.Location = new System.Drawing.Point(14, 82);
            this.lab_int.Name = "lab_int";
            this.lab_int.Size = new System.Drawing.Size(137, 13);
            this.lab_int.TabIndex = 28;
            this.lab_int.Text = "brak dostępu do internetu...";
            this.lab_int.Visible = false;
            // 
            // ch_plik
            // 
            this.ch_plik.AutoSize = true;
            this.ch_plik.Location = new System.Drawing.Point(279, 102);
            this.ch_plik.Name = "ch_plik";
            this.ch_plik.Size = new System.Drawing.Size(89, 17);
            this.ch_plik.TabIndex = 27;
            this.ch_plik.Text = "z pliku USER";
            this.ch_plik.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(279, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 26;
            this.label4.Text = "(lub 'demo')";
            // 
            // lab_wait
            // 
            this.lab_wait.AutoSize = true;
            this.lab_wait.Location = new System.Drawing.Point(14, 103);
            this.lab_wait.Name = "lab_wait";
            this.lab_wait.Size = new System.Drawing.Size(47, 13);
            this.lab_wait.TabIndex = 25;
            this.lab_wait.Text = "czekaj...";
            this.lab_wait.Visible = false;
            // 
            // bt_ok
            // 
            this.bt_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Location = new System.Drawing.Point(17, 98);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(256, 23);
            this.bt_ok.TabIndex = 22;
            this.bt_ok.Text = "Pobierz licencję";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_end
            // 
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(262, 14);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(96, 23);
            this.bt_end.TabIndex = 23;
            this.bt_end.Text = "Rezygnacja";
            this.bt_end.UseVisualStyleBackColor = true;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // tb_pass
            // 
            this.tb_pass.Location = new System.Drawing.Point(148, 54);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.PasswordChar = '*';
            this.tb_pass.Size = new System.Drawing.Size(125, 20);
            this.tb_pass.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(145, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Hasło";
            // 
            // tb_nip
            // 
            this.tb_nip.Location = new System.Drawing.Point(17, 54);
            this.tb_nip.Name = "tb_nip";
            this.tb_nip.Size = new System.Drawing.Size(125, 20);
            this.tb_nip.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "NIP";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(14, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Generowanie danych licencyjnych";
            // 
            // form_name
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(370, 127);
            this.ControlBox = false;
            this.Controls.Add(this.lb_ver);
            this.Controls.Add(this.lab_int);
            this.Controls.Add(this.ch_plik);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lab_wait);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.tb_pass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_nip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "form_name";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.f_name_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_ver;
        private System.Windows.Forms.Label lab_int;
        private System.Windows.Forms.CheckBox ch_plik;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab_wait;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_end;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_nip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

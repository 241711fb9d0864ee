namespace TALTAREL
{
    partial class form_CHAT_zlec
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ch_android = new System.Windows.Forms.CheckBox();
            this.bt_send = new System.Windows.Forms.Button();
            this.gb_do = new System.Windows.Forms.GroupBox();
            this.rt_do = new System.Windows.Forms.RichTextBox();
            this.panel_pic = new System.Windows.Forms.Panel();
            this.rt_old = new System.Windows.Forms.RichTextBox();
            this.bt_3 = new System.Windows.Forms.Button();
            this.bt_no = new System.Windows.Forms.Button();
            this.bt_yes = new System.Windows.Forms.Button();
            this.rt_info = new System.Windows.Forms.RichTextBox();
            this.bt_mgz = new System.Windows.Forms.Button();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.gb_do.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // ch_android
            // 
            this.ch_android.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_android.AutoSize = true;
            this.ch_android.Checked = true;
            this.ch_android.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_android.Location = new System.Drawing.Point(6, 428);
            this.ch_android.Name = "ch_android";
            this.ch_android.Size = new System.Drawing.Size(258, 17);
            this.ch_android.TabIndex = 178;
            this.ch_android.Text = "informację wyślij również na komórki mechaników";
            this.ch_android.UseVisualStyleBackColor = true;
            this.ch_android.Visible = false;
            // 
            // bt_send
            // 
            this.bt_send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_send.BackColor = System.Drawing.Color.White;
            this.bt_send.FlatAppearance.BorderSize = 0;
            this.bt_send.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_send.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_send.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_send.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_send.Location = new System.Drawing.Point(264, 428);
            this.bt_send.Name = "bt_send";
            this.bt_send.Size = new System.Drawing.Size(75, 123);
            this.bt_send.TabIndex = 175;
            this.bt_send.Text = "Wyślij ";
            this.bt_send.UseVisualStyleBackColor = false;
            this.bt_send.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bt_send_MouseDown);
            // 
            // gb_do
            // 
            this.gb_do.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_do.Controls.Add(this.rt_do);
            this.gb_do.Location = new System.Drawing.Point(6, 451);
            this.gb_do.Name = "gb_do";
            this.gb_do.Size = new System.Drawing.Size(252, 103);
            this.gb_do.TabIndex = 176;
            this.gb_do.TabStop = false;
            this.gb_do.Text = "Odpowiedź";
            // 
            // rt_do
            // 
            this.rt_do.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.rt_do.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rt_do.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_do.Location = new System.Drawing.Point(3, 16);
            this.rt_do.Name = "rt_do";
            this.rt_do.Size = new System.Drawing.Size(246, 84);
            this.rt_do.TabIndex = 0;
            this.rt_do.Text = "";
            // 
            // panel_pic
            // 
            this.panel_pic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_pic.AutoScroll = true;
            this.panel_pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_pic.Location = new System.Drawing.Point(264, 8);
            this.panel_pic.Name = "panel_pic";
            this.panel_pic.Size = new System.Drawing.Size(75, 415);
            this.panel_pic.TabIndex = 177;
            // 
            // rt_old
            // 
            this.rt_old.BackColor = System.Drawing.Color.White;
            this.rt_old.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rt_old.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_old.Location = new System.Drawing.Point(0, 0);
            this.rt_old.Name = "rt_old";
            this.rt_old.Size = new System.Drawing.Size(252, 299);
            this.rt_old.TabIndex = 0;
            this.rt_old.TabStop = false;
            this.rt_old.Text = "";
            // 
            // bt_3
            // 
            this.bt_3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_3.BackColor = System.Drawing.Color.White;
            this.bt_3.FlatAppearance.BorderSize = 0;
            this.bt_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_3.Location = new System.Drawing.Point(161, 8);
            this.bt_3.Name = "bt_3";
            this.bt_3.Size = new System.Drawing.Size(97, 23);
            this.bt_3.TabIndex = 181;
            this.bt_3.Tag = "MGZ";
            this.bt_3.Text = "ZLECENIE";
            this.bt_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_3.UseVisualStyleBackColor = false;
            this.bt_3.Click += new System.EventHandler(this.bt_3_Click);
            // 
            // bt_no
            // 
            this.bt_no.BackColor = System.Drawing.Color.Red;
            this.bt_no.FlatAppearance.BorderSize = 0;
            this.bt_no.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_no.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_no.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_no.Location = new System.Drawing.Point(83, 8);
            this.bt_no.Name = "bt_no";
            this.bt_no.Size = new System.Drawing.Size(72, 23);
            this.bt_no.TabIndex = 180;
            this.bt_no.Tag = "MGZ";
            this.bt_no.Text = "NIE LUBIĘ";
            this.bt_no.UseVisualStyleBackColor = false;
            this.bt_no.Visible = false;
            this.bt_no.Click += new System.EventHandler(this.bt_no_Click);
            // 
            // bt_yes
            // 
            this.bt_yes.BackColor = System.Drawing.Color.LimeGreen;
            this.bt_yes.FlatAppearance.BorderSize = 0;
            this.bt_yes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_yes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_yes.Location = new System.Drawing.Point(7, 8);
            this.bt_yes.Name = "bt_yes";
            this.bt_yes.Size = new System.Drawing.Size(70, 23);
            this.bt_yes.TabIndex = 179;
            this.bt_yes.Tag = "MGZ";
            this.bt_yes.Text = "LUBIĘ TO";
            this.bt_yes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_yes.UseVisualStyleBackColor = false;
            this.bt_yes.Visible = false;
            this.bt_yes.Click += new System.EventHandler(this.bt_yes_Click);
            // 
            // rt_info
            // 
            this.rt_info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rt_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_info.Location = new System.Drawing.Point(0, 0);
            this.rt_info.Name = "rt_info";
            this.rt_info.Size = new System.Drawing.Size(252, 83);
            this.rt_info.TabIndex = 173;
            this.rt_info.Text = "";
            // 
            // bt_mgz
            // 
            this.bt_mgz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_mgz.BackColor = System.Drawing.Color.White;
            this.bt_mgz.FlatAppearance.BorderSize = 0;
            this.bt_mgz.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_mgz.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_mgz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_mgz.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_mgz.Location = new System.Drawing.Point(9, 557);
            this.bt_mgz.Name = "bt_mgz";
            this.bt_mgz.Size = new System.Drawing.Size(330, 45);
            this.bt_mgz.TabIndex = 183;
            this.bt_mgz.Text = "Wyślij jako zamówienie do MGZ";
            this.bt_mgz.UseVisualStyleBackColor = false;
            this.bt_mgz.Visible = false;
            // 
            // spc_main
            // 
            this.spc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_main.Location = new System.Drawing.Point(6, 37);
            this.spc_main.Name = "spc_main";
            this.spc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.rt_info);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.rt_old);
            this.spc_main.Size = new System.Drawing.Size(252, 386);
            this.spc_main.SplitterDistance = 83;
            this.spc_main.TabIndex = 182;
            // 
            // form_CHAT_zlec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 611);
            this.Controls.Add(this.ch_android);
            this.Controls.Add(this.bt_send);
            this.Controls.Add(this.gb_do);
            this.Controls.Add(this.panel_pic);
            this.Controls.Add(this.bt_3);
            this.Controls.Add(this.bt_no);
            this.Controls.Add(this.bt_yes);
            this.Controls.Add(this.bt_mgz);
            this.Controls.Add(this.spc_main);
            this.Name = "form_CHAT_zlec";
            this.Text = "form_CHAT_zlec";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.form_chat_zlec_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_chat_zlec_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.form_CHAT_zlec_MouseMove);
            this.gb_do.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ch_android;
        private System.Windows.Forms.Button bt_send;
        private System.Windows.Forms.GroupBox gb_do;
        private System.Windows.Forms.RichTextBox rt_do;
        private System.Windows.Forms.Panel panel_pic;
        private System.Windows.Forms.RichTextBox rt_old;
        private System.Windows.Forms.Button bt_3;
        private System.Windows.Forms.Button bt_no;
        private System.Windows.Forms.Button bt_yes;
        private System.Windows.Forms.RichTextBox rt_info;
        private System.Windows.Forms.Button bt_mgz;
        private System.Windows.Forms.SplitContainer spc_main;
    }
}

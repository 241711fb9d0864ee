namespace TALTAREL
{
    partial class form_CHAT_answer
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
            this.gb_od = new System.Windows.Forms.GroupBox();
            this.lb_listen = new System.Windows.Forms.LinkLabel();
            this.rt_od = new System.Windows.Forms.RichTextBox();
            this.gb_do = new System.Windows.Forms.GroupBox();
            this.rt_do = new System.Windows.Forms.RichTextBox();
            this.ch_android = new System.Windows.Forms.CheckBox();
            this.bt_send = new System.Windows.Forms.Button();
            this.gb_od.SuspendLayout();
            this.gb_do.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_od
            // 
            this.gb_od.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_od.Controls.Add(this.lb_listen);
            this.gb_od.Controls.Add(this.rt_od);
            this.gb_od.Location = new System.Drawing.Point(12, 12);
            this.gb_od.Name = "gb_od";
            this.gb_od.Size = new System.Drawing.Size(413, 86);
            this.gb_od.TabIndex = 88;
            this.gb_od.TabStop = false;
            this.gb_od.Text = "Wiadomość nadawcy";
            // 
            // lb_listen
            // 
            this.lb_listen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_listen.AutoSize = true;
            this.lb_listen.Location = new System.Drawing.Point(309, 65);
            this.lb_listen.Name = "lb_listen";
            this.lb_listen.Size = new System.Drawing.Size(98, 13);
            this.lb_listen.TabIndex = 1;
            this.lb_listen.TabStop = true;
            this.lb_listen.Text = "odsłuchaj nagranie";
            this.lb_listen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_listen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.b_listen_LinkClicked);
            // 
            // rt_od
            // 
            this.rt_od.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rt_od.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_od.Location = new System.Drawing.Point(3, 16);
            this.rt_od.Name = "rt_od";
            this.rt_od.ReadOnly = true;
            this.rt_od.Size = new System.Drawing.Size(407, 67);
            this.rt_od.TabIndex = 0;
            this.rt_od.Text = "";
            // 
            // gb_do
            // 
            this.gb_do.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_do.Controls.Add(this.rt_do);
            this.gb_do.Location = new System.Drawing.Point(12, 121);
            this.gb_do.Name = "gb_do";
            this.gb_do.Size = new System.Drawing.Size(280, 103);
            this.gb_do.TabIndex = 89;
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
            this.rt_do.Size = new System.Drawing.Size(274, 84);
            this.rt_do.TabIndex = 1;
            this.rt_do.Text = "";
            // 
            // ch_android
            // 
            this.ch_android.AutoSize = true;
            this.ch_android.Location = new System.Drawing.Point(12, 102);
            this.ch_android.Name = "ch_android";
            this.ch_android.Size = new System.Drawing.Size(247, 17);
            this.ch_android.TabIndex = 91;
            this.ch_android.Text = "odpowiedź wyślij również na smartfon nadawcy";
            this.ch_android.UseVisualStyleBackColor = true;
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
            this.bt_send.Location = new System.Drawing.Point(298, 104);
            this.bt_send.Name = "bt_send";
            this.bt_send.Size = new System.Drawing.Size(127, 117);
            this.bt_send.TabIndex = 90;
            this.bt_send.Text = "Wyślij ";
            this.bt_send.UseVisualStyleBackColor = false;
            this.bt_send.Click += new System.EventHandler(this.bt_send_Click);
            // 
            // form_CHAT_answer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 236);
            this.Controls.Add(this.gb_od);
            this.Controls.Add(this.gb_do);
            this.Controls.Add(this.ch_android);
            this.Controls.Add(this.bt_send);
            this.KeyPreview = true;
            this.Name = "form_CHAT_answer";
            this.Text = "form_CHAT_answer";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_CHAT_answer_KeyPress);
            this.gb_od.ResumeLayout(false);
            this.gb_od.PerformLayout();
            this.gb_do.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_od;
        private System.Windows.Forms.LinkLabel lb_listen;
        private System.Windows.Forms.RichTextBox rt_od;
        private System.Windows.Forms.GroupBox gb_do;
        private System.Windows.Forms.RichTextBox rt_do;
        private System.Windows.Forms.CheckBox ch_android;
        private System.Windows.Forms.Button bt_send;
    }
}

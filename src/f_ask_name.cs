/*
 * Asks for a document name and optional description for a file, or, when typ is "HASLO", asks the
 * user to type a password again. The constructor stores an opis_pliku holding the bare file name
 * and the extension without its dot in Tag before the dialog is shown. The OK handler checks and
 * cleans the input, writes it into that same object and closes the form. Callers read the result
 * from Tag after the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL {
    public class f_ask_name : Form {
        #region Variables

        String typ = "";
        opis_pliku opsp = new opis_pliku();
        CV_user akt_user = new CV_user();
        String file_name = "";
        String file_ext = "";
        private DataRow rek_par1;
        private IContainer components;
        private Button bt_ok;
        private TextBox tb_nazwa;
        private Label lb_nazwa;
        private Label lb_opis;
        private RichTextBox rt_opis;
        #endregion

        public f_ask_name(string curFileName, string tp, DataRow rkp, CV_user aku){
            file_name = curFileName; // nazwa pliku +podfolder
            rek_par1 = rkp;
            typ      = tp;
            akt_user = aku;

            string si = System.IO.Path.GetFileName(curFileName);
            file_ext = System.IO.Path.GetExtension(curFileName);
            // PadRight(1) makes an empty extension a single space so Substring(0, 1) cannot throw;
            // ".pdf" becomes "pdf" and "" stays "".
            if (file_ext.PadRight(1).Substring(0, 1) == ".") file_ext = file_ext.Substring(1);

            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            if (typ == "HASLO") {
                // Weryfikacja nowego hasła dla logowania
                this.Text = "Weryfikacja nowego hasła - wpisz ponownie";
                tb_nazwa.PasswordChar = '*';
            }
            else {
                // parametry dowolnego pliku przy załączaniu do zlecenia
                this.Text = "Nazwa dokumentu i dodatkowy opis";
            }
            tb_nazwa.Text = si;

            opsp.fileName = file_name;
            opsp.fileExt = file_ext;
            opsp.nazwa = si;
            opsp.opis = "";
            opsp.user = aku;
            this.Tag = opsp;

        }

        private void bt_ok_Click(object sender, EventArgs e) {
            string s1 = tb_nazwa.Text.Trim();

            // Empty or all-space input keeps the dialog open, and Tag keeps the constructor's
            // values.
            if (s1.Length == 0) {
                if (typ == "HASLO") {
                    MessageBox.Show("Hasło nie może być puste...");
                } else {
                    MessageBox.Show("Musisz podać jakąś nazwę dokumentu...");
                }
                tb_nazwa.Focus();
                return;
            }
            if (typ == "HASLO") {
                // weryfikacja długości hasła
                int dl = 0;

                // A missing, null or non-numeric has_dl value is swallowed and leaves dl at 0, so
                // no minimum length is checked.
                try {
                    dl = Convert.ToInt32(rek_par1["has_dl"]);
                } catch { }
                if (s1.Length < dl) {
                    MessageBox.Show("Hasło powinno mieć co najmniej: " + dl.ToString() + " znaków...", "Zbyt krótkie hasło...",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // A too-short password still closes the dialog, but the fixed text "HAS_DLG"
                    // is returned in place of the input: "abc" with has_dl 6 gives "HAS_DLG".
                    s1 = "HAS_DLG";
                }
            }
            
            // The name drops apostrophes and backslashes, while the description swaps them for a
            // backtick and a slash: "it's\a" gives "itsa" and "it`s/a".
            opsp.nazwa = s1.Replace("'", "").Replace("\\", "");
            opsp.opis = rt_opis.Text.Replace("'", "`").Replace("\\", "/");
            opsp.typ = typ;
            opsp.user = akt_user;
            opsp.fileName = file_name;
            opsp.fileExt = file_ext;
            this.Tag = opsp;

            Close();
        }

        private void f_ask_name_KeyPress(object sender, KeyPressEventArgs e) {
            // Escape skips bt_ok_Click, so Tag keeps the constructor's defaults, with an empty
            // description.
            if (e.KeyChar == (char)27) Close();
        }

        #region Class Members

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.bt_ok = new System.Windows.Forms.Button();
            this.tb_nazwa = new System.Windows.Forms.TextBox();
            this.lb_nazwa = new System.Windows.Forms.Label();
            this.lb_opis = new System.Windows.Forms.Label();
            this.rt_opis = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ok.BackColor = System.Drawing.Color.White;
            this.bt_ok.FlatAppearance.BorderSize = 0;
            this.bt_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_ok.Location = new System.Drawing.Point(402, 22);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(75, 73);
            this.bt_ok.TabIndex = 5;
            this.bt_ok.Text = "Zapisz";
            this.bt_ok.UseVisualStyleBackColor = false;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // tb_nazwa
            // 
            this.tb_nazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_nazwa.Location = new System.Drawing.Point(4, 22);
            this.tb_nazwa.MaxLength = 100;
            this.tb_nazwa.Name = "tb_nazwa";
            this.tb_nazwa.Size = new System.Drawing.Size(392, 20);
            this.tb_nazwa.TabIndex = 4;
            // 
            // lb_nazwa
            // 
            this.lb_nazwa.AutoSize = true;
            this.lb_nazwa.Location = new System.Drawing.Point(1, 6);
            this.lb_nazwa.Name = "lb_nazwa";
            this.lb_nazwa.Size = new System.Drawing.Size(96, 13);
            this.lb_nazwa.TabIndex = 6;
            this.lb_nazwa.Text = "Nazwa dokumentu";
            // 
            // lb_opis
            // 
            this.lb_opis.AutoSize = true;
            this.lb_opis.Location = new System.Drawing.Point(1, 45);
            this.lb_opis.Name = "lb_opis";
            this.lb_opis.Size = new System.Drawing.Size(83, 13);
            this.lb_opis.TabIndex = 7;
            this.lb_opis.Text = "Opis dodatkowy";
            // 
            // rt_opis
            // 
            this.rt_opis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_opis.Location = new System.Drawing.Point(4, 61);
            this.rt_opis.Name = "rt_opis";
            this.rt_opis.Size = new System.Drawing.Size(392, 95);
            this.rt_opis.TabIndex = 8;
            this.rt_opis.Text = "";
            // 
            // f_ask_name
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 162);
            this.Controls.Add(this.rt_opis);
            this.Controls.Add(this.lb_opis);
            this.Controls.Add(this.lb_nazwa);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.tb_nazwa);
            this.KeyPreview = true;
            this.Name = "f_ask_name";
            this.Text = "Nazwa i opis dokumentu";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.f_ask_name_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion //*****************************************************************
    }
}

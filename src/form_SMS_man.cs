/*
 * A WinForms dialog for preparing a batch of SMS messages: phone numbers go in one box, message
 * text in another, and a third box shows the length of each message as it is typed. On
 * confirmation it fills the caller's DataTable in place with one row per accepted number, or on
 * cancel it can empty that table and write it to an XML file. Per-number and common-text modes are
 * chosen by comparing the line counts of the two boxes, and this rule is repeated in the length
 * display and in the confirm handler so that the shown lengths match the limit check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace TALTAREL
{
    public class form_SMS_man : System.Windows.Forms.Form
    {
        /// <summary>
        /// Table owned by the caller and changed in place; it must already have the columns
        /// telefon, opis, tresc, stopka and term_waz.
        /// </summary>
        System.Data.DataTable t_sms;
        
        /// <summary>
        /// Extra length supplied by the caller, added to every message length both in the display
        /// and in the limit check.
        /// </summary>
        int akt_dl;
        
        /// <summary>
        /// Limit checked only when one common text is sent to all numbers.
        /// </summary>
        int MAX_SMS = 480;
        

        /// <summary>
        /// Stores the caller's table and extra length; the label texts set here replace the
        /// designer defaults.
        /// </summary>
        public form_SMS_man(System.Data.DataTable t_s, int dl_akt)
        {
            InitializeComponent();
            lab_info1.Text = "W pierszej kolumnie umieść listę numerów, na które mają być wysłane SMS-y. W drugiej kolumnie umieść ich treść.";
            lab_info2.Text = "Trzecia kolumna określa długość SMS-a. UWAGA: Identyczny SMS wysyłany na wszystkie numery wystarczy wpisać raz i";
            lab_info3.Text = "może on mieć kilka linii. Maksymalna długość pojedyńczego SMS-a wraz ze stopką to 480 znaków.";
            t_sms = t_s; akt_dl = dl_akt;

        }


        private void bt_ok_Click(object sender, EventArgs e)
        {
            // Empty lines are kept, so a trailing newline counts as a line and can change which
            // mode is chosen below.
            string[] s_num = rt_numer.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            string[] s_trs = rt_tresc.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            // Informacja o rodzaju
            string tytul = "Treść zdefiniowana niezależnie dla każdego SMS-a";
            bool jed_trs = false;
            string xml_trs = "";

            // ile SMS-y są indywidualne
            if (s_num.Length != s_trs.Length)
            {
                tytul = "Treść wspólna dla wszystkich SMS-ów (linii: " + s_trs.Length.ToString() + ")";
                jed_trs = true;

                // Every line gets " \n" appended, so the lines "ab" and "cd" become "ab \ncd \n",
                // which has 8 characters.
                for (int i = 0; i < s_trs.Length; i++)
                {
                    xml_trs += s_trs[i] + " \n";
                }
            }

            if (MessageBox.Show("Czy faktycznie chcesz zakończyć i przenieść listę do systemu?", tytul, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // For example, a common text of 470 characters plus an extra length of 20 gives
                // 490, which exceeds 480, so the handler returns before the table is cleared.
                if (jed_trs && (xml_trs.Length + akt_dl> MAX_SMS))
                {
                    MessageBox.Show("Długość pojedyńczego SMS-a w przypadku 'taki sam do wszystkich' jest ograniczona do MAX_SMS znaków...", 
                        "Twój SMS ma znaków: "+(xml_trs.Length + akt_dl).ToString(), MessageBoxButtons.OK);
                    return;
                }

                // The table is rebuilt from scratch each time the user confirms.
                t_sms.Rows.Clear();
                System.Data.DataRow du;
                string s_num_tl = "";
                for (int i = 0; i < s_num.Length; i++)
                {
                    s_num_tl = trans_9(s_num[i]);
                    
                    // Lines with fewer than 9 digits, including empty ones, are skipped without a
                    // message.
                    if (s_num_tl.Trim().Length == 9) 
                    {
                        bool ok_num = true;
                        // With ch_del checked, 123456789 has prefix 123, which is below 500, so it
                        // is dropped; 601234567 is kept.
                        int pref = Convert.ToInt16(s_num_tl.Substring(0, 3));
                        if (ch_del.Checked && pref<500) { ok_num = false; }

                        if (ok_num)
                        {
                            du = t_sms.NewRow();
                            du["telefon"] = s_num_tl;
                            du["opis"] = "brak";
                            // In per-number mode both arrays have the same length, so index i is
                            // always valid.
                            du["tresc"] = (jed_trs ? xml_trs: s_trs[i]);
                            du["stopka"] = "";
                            du["term_waz"] = DateTime.Now.AddHours(2);
                            t_sms.Rows.Add(du);
                        }
                    }
                }

                // Traktowanie powtarzających się numerów
                if (ch_dubel.Checked)
                {
                    // Clone copies only the schema, not the rows.
                    System.Data.DataTable t_sms_n = t_sms.Clone();
                    for (int i=0; i< t_sms.Rows.Count; i++)
                    {
                        du = t_sms.Rows[i];
                        string nr_tel = du["telefon"].ToString();
                        // The first row with a given number is kept and later ones are dropped, so
                        // the original order is preserved; the numbers contain only digits, so the
                        // quoted filter compares them exactly.
                        if (t_sms_n.Select("telefon='" + nr_tel + "'").Length == 0)
                        {
                            System.Data.DataRow du1 = t_sms_n.NewRow();
                            for (int k = 0; k < t_sms_n.Columns.Count; k++) { du1[k] = du[k]; }
                            t_sms_n.Rows.Add(du1);
                        }
                    }
                    t_sms.Rows.Clear();
                    // Rows are copied back so that the caller's own table object ends up holding
                    // the deduplicated list.
                    foreach (System.Data.DataRow du2 in t_sms_n.Rows) { t_sms.ImportRow(du2); }
                }

                // The dialog closes only after a successful fill; answering No leaves it open with
                // the input unchanged.
                Close();
            }
        }

        /// <summary>
        /// Walks the string from its end and collects digits until 9 have been found. For example,
        /// "+48 601-234-567" gives "601234567". Blank input gives "", and input with fewer digits
        /// gives a shorter string, which the caller then rejects.
        /// </summary>
        private string trans_9(string tl)
        {
            if (tl.Trim().Length == 0) { return ""; }
            string s_num_tl = "";
            for (int k = 0; k < tl.Length; k++)
            {
                string cyfra = tl.Substring(tl.Length - k - 1, 1);
                if ("0123456789".Contains(cyfra)) { s_num_tl = cyfra + s_num_tl; }
                if (s_num_tl.Length == 9) { break; }
            }
            return s_num_tl;
        }

        /// <summary>
        /// Clears the table and saves it as an empty file only if it has rows and the user
        /// confirms; the dialog closes in every case.
        /// </summary>
        private void bt_end_Click(object sender, EventArgs e)
        {
            if (t_sms.Rows.Count != 0)
            {
                if (MessageBox.Show("Czy usunąć przygotowane wcześniej SMS-y?", "Na pewno?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Czyszczenie pliku
                    t_sms.Rows.Clear();
                    string file_sms = "lista_sms.xml"; // Jeżeli plik buforowy nie istnieje to utworzy go
                    // The relative file name is resolved against the process's current working
                    // directory.
                    t_sms.WriteXml(file_sms);
                }
            }

            Close();
        }

        /// <summary>
        /// Recomputes one length per line of the number box, using the same mode rule and the same
        /// " \n" padding as bt_ok_Click.
        /// </summary>
        private void rt_tresc_TextChanged(object sender, EventArgs e)
        {
            string[] s_num = rt_numer.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            string init = rt_tresc.Text;
            string[] s_trs = init.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            int[] sdl = new int[s_num.Length];
            bool jed_trs = false;
            // ile SMS-y są indywidualne
            string xml_trs="";
            if (s_num.Length != s_trs.Length)
            {
                jed_trs = true;
       
                for (int i = 0; i < s_trs.Length; i++)
                {
                    xml_trs += s_trs[i] + " \n";
                }
            }

           int d_lin;
            for (int i = 0; i < s_num.Length; i++)
            {
                // In common mode every number shows the same value, namely the padded text length
                // plus akt_dl.
                d_lin = (jed_trs ? xml_trs : s_trs[i]).Length + akt_dl;
                sdl[i] = d_lin;
            }

            init = "";
            for (int i = 0; i < s_num.Length; i++) { init += sdl[i].ToString() + "\n"; }
            rt_dlg.Text = init;
        }

        /// <summary>
        /// Shows the line count in the group box title; a trailing empty line is included in that
        /// count.
        /// </summary>
        private void rt_numer_TextChanged(object sender, EventArgs e)
        {
            string init = rt_numer.Text;
            string[] s_num = init.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            gb1.Text = "Lista SMS-ów ("+ s_num.Length.ToString()+")";
        }

        /// <summary>
        /// Clipboard lines are split on Environment.NewLine with empty lines dropped, then each is
        /// cut to its last 9 characters, so "+48601234567" becomes "601234567".
        /// </summary>
        private void bt_imp_Click(object sender, EventArgs e)
        {
            string tx = Clipboard.GetText(TextDataFormat.Text);
            string[] seps = new[] { Environment.NewLine };
            List<string> linie_tx = tx.Split(seps, StringSplitOptions.RemoveEmptyEntries).ToList();

            tx = "";
            // Utnij wszystko za 9 cyfr
            for (int i= 0; i< linie_tx.Count; i++)
            {
                // Each line gets a newline appended, so the number box ends with an empty line.
                tx += only9(linie_tx[i]) + Environment.NewLine;
            }          
            rt_numer.Text = tx;
        }

        /// <summary>
        /// Keeps the last 9 characters, whether or not they are digits; strings of 9 characters or
        /// fewer are returned unchanged.
        /// </summary>
        private string only9(string tx)
        {
            string xxx = tx;
            if (tx.Length > 9) { xxx = tx.Substring(tx.Length -9); }

            return xxx;
        }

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
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.bt_imp = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rt_dlg = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rt_tresc = new System.Windows.Forms.RichTextBox();
            this.rt_numer = new System.Windows.Forms.RichTextBox();
            this.ch_pref = new System.Windows.Forms.CheckBox();
            this.lab_info3 = new System.Windows.Forms.Label();
            this.ch_del = new System.Windows.Forms.CheckBox();
            this.lab_info2 = new System.Windows.Forms.Label();
            this.lab_info1 = new System.Windows.Forms.Label();
            this.ch_dubel = new System.Windows.Forms.CheckBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb1.Controls.Add(this.bt_imp);
            this.gb1.Controls.Add(this.label3);
            this.gb1.Controls.Add(this.rt_dlg);
            this.gb1.Controls.Add(this.label2);
            this.gb1.Controls.Add(this.label1);
            this.gb1.Controls.Add(this.rt_tresc);
            this.gb1.Controls.Add(this.rt_numer);
            this.gb1.Location = new System.Drawing.Point(14, 60);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(758, 361);
            this.gb1.TabIndex = 17;
            this.gb1.TabStop = false;
            this.gb1.Text = "Lista SMS-ów";
            // 
            // bt_imp
            // 
            this.bt_imp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_imp.Location = new System.Drawing.Point(7, 332);
            this.bt_imp.Name = "bt_imp";
            this.bt_imp.Size = new System.Drawing.Size(121, 23);
            this.bt_imp.TabIndex = 6;
            this.bt_imp.Text = "Wklej ze schowka (Ctrl+V)";
            this.bt_imp.UseVisualStyleBackColor = true;
            this.bt_imp.Click += new System.EventHandler(this.bt_imp_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(623, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Długość";
            // 
            // rt_dlg
            // 
            this.rt_dlg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_dlg.Location = new System.Drawing.Point(697, 32);
            this.rt_dlg.Name = "rt_dlg";
            this.rt_dlg.Size = new System.Drawing.Size(55, 323);
            this.rt_dlg.TabIndex = 4;
            this.rt_dlg.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(131, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Treść SMS-a";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Numer telefonu";
            // 
            // rt_tresc
            // 
            this.rt_tresc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_tresc.Location = new System.Drawing.Point(134, 32);
            this.rt_tresc.Name = "rt_tresc";
            this.rt_tresc.Size = new System.Drawing.Size(557, 323);
            this.rt_tresc.TabIndex = 1;
            this.rt_tresc.Text = "";
            this.rt_tresc.TextChanged += new System.EventHandler(this.rt_tresc_TextChanged);
            // 
            // rt_numer
            // 
            this.rt_numer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rt_numer.Location = new System.Drawing.Point(7, 32);
            this.rt_numer.Name = "rt_numer";
            this.rt_numer.Size = new System.Drawing.Size(121, 296); // Standard 296, zeby zrobic miejsce na przycisk wklejania
            this.rt_numer.TabIndex = 0;
            this.rt_numer.Text = "";
            this.rt_numer.TextChanged += new System.EventHandler(this.rt_numer_TextChanged);
            // 
            // ch_pref
            // 
            this.ch_pref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_pref.AutoSize = true;
            this.ch_pref.Checked = true;
            this.ch_pref.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_pref.Location = new System.Drawing.Point(386, 431);
            this.ch_pref.Name = "ch_pref";
            this.ch_pref.Size = new System.Drawing.Size(225, 17);
            this.ch_pref.TabIndex = 25;
            this.ch_pref.Text = "w numerze pozostaw tylko 9 ostatnich cyfr";
            this.ch_pref.UseVisualStyleBackColor = true;
            // 
            // lab_info3
            // 
            this.lab_info3.AutoSize = true;
            this.lab_info3.ForeColor = System.Drawing.Color.Red;
            this.lab_info3.Location = new System.Drawing.Point(12, 36);
            this.lab_info3.Name = "lab_info3";
            this.lab_info3.Size = new System.Drawing.Size(379, 13);
            this.lab_info3.TabIndex = 22;
            this.lab_info3.Text = "W pierwszej kolumnie umieść listę numerów, na które mają być wysłane SMS-y";
            // 
            // ch_del
            // 
            this.ch_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_del.AutoSize = true;
            this.ch_del.Checked = true;
            this.ch_del.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_del.Location = new System.Drawing.Point(15, 431);
            this.ch_del.Name = "ch_del";
            this.ch_del.Size = new System.Drawing.Size(191, 17);
            this.ch_del.TabIndex = 23;
            this.ch_del.Text = "usuń numery poniżej 500 XXX XXX";
            this.ch_del.UseVisualStyleBackColor = true;
            // 
            // lab_info2
            // 
            this.lab_info2.AutoSize = true;
            this.lab_info2.ForeColor = System.Drawing.Color.Red;
            this.lab_info2.Location = new System.Drawing.Point(12, 23);
            this.lab_info2.Name = "lab_info2";
            this.lab_info2.Size = new System.Drawing.Size(379, 13);
            this.lab_info2.TabIndex = 21;
            this.lab_info2.Text = "W pierwszej kolumnie umieść listę numerów, na które mają być wysłane SMS-y";
            // 
            // lab_info1
            // 
            this.lab_info1.AutoSize = true;
            this.lab_info1.ForeColor = System.Drawing.Color.Red;
            this.lab_info1.Location = new System.Drawing.Point(12, 10);
            this.lab_info1.Name = "lab_info1";
            this.lab_info1.Size = new System.Drawing.Size(379, 13);
            this.lab_info1.TabIndex = 20;
            this.lab_info1.Text = "W pierwszej kolumnie umieść listę numerów, na które mają być wysłane SMS-y";
            // 
            // ch_dubel
            // 
            this.ch_dubel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ch_dubel.AutoSize = true;
            this.ch_dubel.Checked = true;
            this.ch_dubel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_dubel.Location = new System.Drawing.Point(212, 431);
            this.ch_dubel.Name = "ch_dubel";
            this.ch_dubel.Size = new System.Drawing.Size(168, 17);
            this.ch_dubel.TabIndex = 24;
            this.ch_dubel.Text = "usuń powtarzające się numery";
            this.ch_dubel.UseVisualStyleBackColor = true;
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ok.Location = new System.Drawing.Point(691, 427);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(75, 23);
            this.bt_ok.TabIndex = 19;
            this.bt_ok.Text = "Gotowe";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.Location = new System.Drawing.Point(691, 13);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 18;
            this.bt_end.Text = "Rezygnacja";
            this.bt_end.UseVisualStyleBackColor = true;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // form_SMS_man
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.ch_pref);
            this.Controls.Add(this.lab_info3);
            this.Controls.Add(this.ch_del);
            this.Controls.Add(this.lab_info2);
            this.Controls.Add(this.lab_info1);
            this.Controls.Add(this.ch_dubel);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_end);
            this.Name = "form_SMS_man";
            this.Text = "form_SMS_man";
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private GroupBox gb1;
        private Button bt_imp;
        private Label label3;
        /// <summary>
        /// Output only, filled by rt_tresc_TextChanged with one length per number line.
        /// </summary>
        private RichTextBox rt_dlg;
        private Label label2;
        private Label label1;
        private RichTextBox rt_tresc;
        /// <summary>
        /// One number per line; line i is paired with line i of rt_tresc when the two boxes have
        /// the same line count.
        /// </summary>
        private RichTextBox rt_numer;
        private CheckBox ch_pref;
        private Label lab_info3;
        private CheckBox ch_del;
        private Label lab_info2;
        private Label lab_info1;
        /// <summary>
        /// When checked, bt_ok_Click removes repeated numbers after filtering.
        /// </summary>
        private CheckBox ch_dubel;
        private Button bt_ok;
        private Button bt_end;
    }
}

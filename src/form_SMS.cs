/*
 * Builds the list of SMS messages to send. The list is one DataTable shown in the grid and loaded
 * at startup from lista_sms.xml when that file exists. It can be regenerated as visit reminders
 * for the chosen day (tomorrow by default) from the visit schedule, or edited in place by the
 * manual-list dialog, which gets the same table. Save writes the whole table back to the file and
 * sets Tag "1"; cancelling leaves the file as it was.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    /// <summary>
    /// Generator SMS-ów: przypomnienia o wizytach wybranego dnia i lista ręczna (form_SMS_man).
    /// Lista jest przechowywana w pliku buforowym lista_sms.xml - z niego SMS-y są wysyłane.
    /// </summary>
    public class form_SMS : Form
    {
        string cs;
        DataRow rkp;
        DataTable t_sms;
        /// <summary>
        /// A relative path, so it resolves against the current working directory.
        /// </summary>
        string file_sms = "lista_sms.xml";

        public form_SMS(string cs, DataRow rkp)
        {
            InitializeComponent();
            this.cs = cs;
            this.rkp = rkp;
            this.Tag = "0";
            dt_dzien.Value = DateTime.Now.Date.AddDays(1);

            // lista SMS-ów w kolumnach takich jak w form_SMS_man
            t_sms = new DataTable("lista_sms");
            t_sms.Columns.Add("telefon", typeof(string));
            t_sms.Columns.Add("opis", typeof(string));
            t_sms.Columns.Add("tresc", typeof(string));
            t_sms.Columns.Add("stopka", typeof(string));
            t_sms.Columns.Add("term_waz", typeof(DateTime));
            if (System.IO.File.Exists(file_sms))
            {
                try
                {
                    // Rows are read into the predefined columns; an unreadable file leaves an
                    // empty list instead of an error.
                    t_sms.ReadXml(file_sms);
                }
                catch { t_sms.Rows.Clear(); }
            }
            grid1.DataSource = t_sms;
        }

        private void form_SMS_Load(object sender, EventArgs e)
        {
            string[,] kol = { { "telefon", "Telefon" }, { "opis", "Opis" }, { "tresc", "Treść SMS-a" }, { "stopka", "Stopka" }, { "term_waz", "Ważny do" } };
            for (int i = 0; i < kol.GetLength(0); i++)
            {
                if (grid1.Columns[kol[i, 0]] != null) { grid1.Columns[kol[i, 0]].HeaderText = kol[i, 1]; }
            }
            if (grid1.Columns["tresc"] != null) { grid1.Columns["tresc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; }
        }

        /// <summary>
        /// Tworzy SMS-y z przypomnieniem dla wizyt wybranego dnia: pacjenci ze zgodą na SMS
        /// i numerem komórki, bez numerów z listy blokowanych (blok_SMS).
        /// </summary>
        private void bt_gen_Click(object sender, EventArgs e)
        {
            DataTable tb_wiz = new DataTable();
            MySqlConnection con = new MySqlConnection(cs);
            try
            {
                con.Open();
                string cc = "SELECT g.data_start, p.imie, p.nazwisko, p.komorka FROM CV_GRAFIK g, CV_PACJENT p ";
                // A half-open range covers the whole chosen day, from midnight up to the next
                // midnight. Visits with status 'X' are excluded, while visits with a NULL status
                // are kept.
                cc += "WHERE p.kod=g.pacjent AND g.data_start>=@od AND g.data_start<@do AND IFNULL(g.status,'')<>'X' ";
                cc += "AND p.zgoda_S='T' AND IFNULL(p.komorka,'')<>'' ORDER BY g.data_start";
                MySqlCommand cos = new MySqlCommand(cc, con);
                cos.Parameters.AddWithValue("@od", dt_dzien.Value.Date);
                cos.Parameters.AddWithValue("@do", dt_dzien.Value.Date.AddDays(1));
                new MySqlDataAdapter(cos).Fill(tb_wiz);
            }
            catch
            {
                con.Close();
                MessageBox.Show("Problem z odczytem grafiku wizyt...");
                return;
            }
            con.Close();

            string blok = rkp["blok_SMS"].ToString();
            string tresc = rkp["tresc_SMS"].ToString();
            // Generating replaces the entire list, including any rows added manually before.
            t_sms.Rows.Clear();
            foreach (DataRow rw in tb_wiz.Rows)
            {
                string nr = tel_9(rw["komorka"].ToString());
                // Numbers with fewer than 9 digits are dropped. The block list is a plain
                // substring search in the setting text, so any number whose 9 digits appear
                // anywhere in it is skipped.
                if (nr.Length != 9 || blok.Contains(nr)) { continue; }
                DateTime d_wiz = Convert.ToDateTime(rw["data_start"]);
                DataRow du = t_sms.NewRow();
                du["telefon"] = nr;
                du["opis"] = rw["imie"].ToString() + " " + rw["nazwisko"].ToString();
                // The placeholders @DATA@ and @GODZINA@ in the template become the visit date in
                // dd.MM.yyyy format and the time in HH:mm format.
                du["tresc"] = tresc.Replace("@DATA@", d_wiz.ToString("dd.MM.yyyy")).Replace("@GODZINA@", d_wiz.ToString("HH:mm"));
                du["stopka"] = rkp["stopka2"].ToString();
                // SMS ważny do początku wizyty
                du["term_waz"] = d_wiz;
                t_sms.Rows.Add(du);
            }
            lab_info.Text = "SMS-ów: " + t_sms.Rows.Count.ToString();
        }

        // ostatnie 9 cyfr numeru
        private string tel_9(string tl)
        {
            string nr = "";
            for (int k = tl.Length - 1; k >= 0 && nr.Length < 9; k--)
            {
                if (char.IsDigit(tl[k])) { nr = tl[k] + nr; }
            }
            return nr;
        }

        private void bt_man_Click(object sender, EventArgs e)
        {
            // The dialog gets the same table and edits it in place, so the count below reflects
            // its changes; the second argument is the footer length.
            form_SMS_man ff = new form_SMS_man(t_sms, rkp["stopka2"].ToString().Length);
            ff.ShowDialog();
            lab_info.Text = "SMS-ów: " + t_sms.Rows.Count.ToString();
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            try
            {
                // The file is overwritten with the whole current list; Tag becomes "1" only after
                // a successful write.
                t_sms.WriteXml(file_sms);
            }
            catch
            {
                MessageBox.Show("Nie udało się zapisać listy SMS-ów do pliku " + file_sms + "...");
                return;
            }
            this.Tag = "1";
            MessageBox.Show("Lista SMS-ów do wysłania zapisana (" + t_sms.Rows.Count.ToString() + ").");
            Close();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dt_dzien = new System.Windows.Forms.DateTimePicker();
            this.bt_gen = new System.Windows.Forms.Button();
            this.bt_man = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.lab_info = new System.Windows.Forms.Label();
            this.grid1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // dt_dzien
            // 
            this.dt_dzien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt_dzien.Location = new System.Drawing.Point(12, 13);
            this.dt_dzien.Name = "dt_dzien";
            this.dt_dzien.Size = new System.Drawing.Size(110, 20);
            this.dt_dzien.TabIndex = 0;
            // 
            // bt_gen
            // 
            this.bt_gen.Location = new System.Drawing.Point(130, 12);
            this.bt_gen.Name = "bt_gen";
            this.bt_gen.Size = new System.Drawing.Size(150, 23);
            this.bt_gen.TabIndex = 1;
            this.bt_gen.Text = "Przypomnienia o wizytach";
            this.bt_gen.UseVisualStyleBackColor = true;
            this.bt_gen.Click += new System.EventHandler(this.bt_gen_Click);
            // 
            // bt_man
            // 
            this.bt_man.Location = new System.Drawing.Point(286, 12);
            this.bt_man.Name = "bt_man";
            this.bt_man.Size = new System.Drawing.Size(120, 23);
            this.bt_man.TabIndex = 2;
            this.bt_man.Text = "Lista ręczna";
            this.bt_man.UseVisualStyleBackColor = true;
            this.bt_man.Click += new System.EventHandler(this.bt_man_Click);
            // 
            // bt_save
            // 
            this.bt_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_save.Location = new System.Drawing.Point(616, 427);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 23);
            this.bt_save.TabIndex = 4;
            this.bt_save.Text = "Zapisz";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.Location = new System.Drawing.Point(697, 427);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 5;
            this.bt_end.Text = "Rezygnacja";
            this.bt_end.UseVisualStyleBackColor = true;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // lab_info
            // 
            this.lab_info.AutoSize = true;
            this.lab_info.Location = new System.Drawing.Point(420, 17);
            this.lab_info.Name = "lab_info";
            this.lab_info.Size = new System.Drawing.Size(0, 13);
            this.lab_info.TabIndex = 6;
            // 
            // grid1
            // 
            this.grid1.AllowUserToAddRows = false;
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.Location = new System.Drawing.Point(12, 41);
            this.grid1.Name = "grid1";
            this.grid1.RowHeadersVisible = false;
            this.grid1.Size = new System.Drawing.Size(760, 380);
            this.grid1.TabIndex = 3;
            // 
            // form_SMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.lab_info);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_man);
            this.Controls.Add(this.bt_gen);
            this.Controls.Add(this.dt_dzien);
            this.Name = "form_SMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generator SMS-ów";
            this.Load += new System.EventHandler(this.form_SMS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DateTimePicker dt_dzien;
        private Button bt_gen;
        private Button bt_man;
        private Button bt_save;
        private Button bt_end;
        private Label lab_info;
        private DataGridView grid1;
    }
}

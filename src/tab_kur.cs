/*
 * Shows the CV_TBK exchange-rate table from MySQL in a read-only grid and downloads the NBP table
 * A JSON into it. In mode "A" the form downloads as soon as it is shown and then closes itself
 * without filling the grid. In any other mode the grid is loaded on show, and the button downloads
 * and reloads it. Tag starts at "0" and is set to "1" only after a download has been committed, so
 * it can be read after the form closes.
 */
using System;
using System.Data;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    /// <summary>
    /// Tabela kursów walut (CV_TBK). Tryb "M" - przegląd i pobranie na przycisk,
    /// tryb "A" - pobranie aktualnej tabeli A NBP przy starcie i zamknięcie okna.
    /// </summary>
    public class tab_kur : Form
    {
        /// <summary>
        /// MySQL connection string; every read or download opens its own new connection with it.
        /// </summary>
        string cs;
        /// <summary>
        /// Only "A" is checked; any other value gives browse mode.
        /// </summary>
        string tryb;
        // adres usługi kursów NBP (tabela A kursów średnich) z ustawień programu
        string adres = System.Configuration.ConfigurationManager.AppSettings["adres_kursow"];

        public tab_kur(string cs, string tryb)
        {
            InitializeComponent();
            this.cs = cs;
            this.tryb = tryb;
            this.Tag = "0";
        }

        private void tab_kur_Shown(object sender, EventArgs e)
        {
            if (tryb == "A")
            {
                lab_info.Text = "Pobieranie tabeli kursów NBP...";
                // Refresh repaints the label now, because the download that follows runs on the UI
                // thread and blocks normal painting.
                lab_info.Refresh();
                pobierz_tabele();
                // The form closes whatever the result; failures have already shown a message box
                // and leave Tag at "0".
                Close();
                return;
            }
            pokaz_kursy();
        }

        private void pokaz_kursy()
        {
            DataTable tb_kur = new DataTable();
            MySqlConnection con = new MySqlConnection(cs);
            try
            {
                con.Open();
                string cc = "SELECT waluta, data, tabela, kurs_sr, kurs_kp, kurs_sp, kurs_kd, kurs_sd FROM CV_TBK ORDER BY data DESC, waluta";
                new MySqlDataAdapter(cc, con).Fill(tb_kur);
            }
            catch
            {
                MessageBox.Show("Problem z odczytem tabeli kursów...");
            }
            // The grid is bound even when the read failed; it then gets an empty table with no
            // columns.
            con.Close();
            grid1.DataSource = tb_kur;
            string[,] kol = { { "waluta", "Waluta" }, { "data", "Data" }, { "tabela", "Tabela" }, { "kurs_sr", "Kurs średni" },
                              { "kurs_kp", "Kupno" }, { "kurs_sp", "Sprzedaż" }, { "kurs_kd", "Kupno dew." }, { "kurs_sd", "Sprzedaż dew." } };
            for (int i = 0; i < kol.GetLength(0); i++)
            {
                // The null check covers the empty table from a failed read, where none of these
                // columns exist.
                if (grid1.Columns[kol[i, 0]] != null) { grid1.Columns[kol[i, 0]].HeaderText = kol[i, 1]; }
            }
        }

        /// <summary>
        /// Pobiera tabelę A kursów średnich NBP i dopisuje jej kursy z dnia tabeli do CV_TBK
        /// (PLN zostaje z kursem 1). Gdy się nie uda, CV_TBK zostaje bez zmian.
        /// </summary>
        private bool pobierz_tabele()
        {
            string odp;
            try
            {
                WebClient wc = new WebClient();
                wc.Encoding = System.Text.Encoding.UTF8;
                wc.Headers.Add("Accept", "application/json");
                // Any exception here, including a missing adres setting, returns false before the
                // database is touched.
                odp = wc.DownloadString(adres);
            }
            catch
            {
                MessageBox.Show("Nie udało się pobrać tabeli kursów z NBP...", "Tabela kursów");
                return false;
            }

            // [{"table":"A","no":"...","effectiveDate":"rrrr-mm-dd","rates":[{"currency":..,"code":..,"mid":..},...]}]
            Match m_no = Regex.Match(odp, "\"no\"\\s*:\\s*\"([^\"]*)\"");
            Match m_dt = Regex.Match(odp, "\"effectiveDate\"\\s*:\\s*\"(\\d{4}-\\d{2}-\\d{2})\"");
            int ile = 0;
            DateTime data = DateTime.MinValue;
            MySqlConnection con = new MySqlConnection(cs);
            MySqlTransaction tr = null;
            try
            {
                // The format check sits inside this try, so a bad response follows the same path
                // as a database error; tr is still null at that point.
                if (!m_no.Success || !m_dt.Success) { throw new Exception("zły format tabeli"); }
                data = DateTime.ParseExact(m_dt.Groups[1].Value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                con.Open();
                tr = con.BeginTransaction();
                // The pattern matches only objects with no braces or brackets inside, which are
                // the single rate entries. The outer table object contains the rates array, so it
                // is skipped. For example, {"currency":"dolar","code":"USD","mid":3.95} matches.
                foreach (Match m_kr in Regex.Matches(odp, "\\{[^{}\\[\\]]*\\}"))
                {
                    Match m_kod = Regex.Match(m_kr.Value, "\"code\"\\s*:\\s*\"([A-Z]{3})\"");
                    Match m_mid = Regex.Match(m_kr.Value, "\"mid\"\\s*:\\s*([0-9.Ee+-]+)");
                    // Entries without an uppercase three-letter code or a numeric mid are skipped,
                    // and so is PLN.
                    if (!m_kod.Success || !m_mid.Success || m_kod.Groups[1].Value == "PLN") { continue; }
                    // With the invariant culture, "3.95" parses as 3.95 whatever the Windows
                    // locale. A malformed value throws and rolls back every rate written so far.
                    decimal kurs = decimal.Parse(m_mid.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture);

                    // kurs z tego dnia zastępuje wcześniej pobrany
                    MySqlCommand cos = new MySqlCommand("DELETE FROM CV_TBK WHERE waluta=@waluta AND data=@data", con, tr);
                    cos.Parameters.AddWithValue("@waluta", m_kod.Groups[1].Value);
                    cos.Parameters.AddWithValue("@data", data);
                    cos.ExecuteNonQuery();
                    // Only the mid rate is written; the other rate columns shown in the grid keep
                    // whatever the database gives them.
                    cos = new MySqlCommand("INSERT INTO CV_TBK (waluta, data, tabela, kurs_sr) VALUES (@waluta, @data, @tabela, @kurs)", con, tr);
                    cos.Parameters.AddWithValue("@waluta", m_kod.Groups[1].Value);
                    cos.Parameters.AddWithValue("@data", data);
                    cos.Parameters.AddWithValue("@tabela", m_no.Groups[1].Value);
                    cos.Parameters.AddWithValue("@kurs", kurs);
                    cos.ExecuteNonQuery();
                    ile++;
                }
                // A response with no usable rate commits nothing, so the table stays unchanged.
                if (ile == 0) { throw new Exception("brak kursów w tabeli"); }
                tr.Commit();
            }
            catch
            {
                // tr is null when the failure came before BeginTransaction. Rollback is wrapped
                // because it can fail too, and its failure must not skip the message.
                try { if (tr != null) { tr.Rollback(); } } catch { }
                con.Close();
                MessageBox.Show("Nie udało się zapisać tabeli kursów NBP - tabela kursów bez zmian...", "Tabela kursów");
                return false;
            }
            con.Close();
            this.Tag = "1";
            // The label shows the table number, the date in the current culture's short format and
            // the number of currencies saved, for example "Tabela … z dnia …, walut: 32".
            lab_info.Text = "Tabela " + m_no.Groups[1].Value + " z dnia " + data.ToShortDateString() + ", walut: " + ile.ToString();
            return true;
        }

        private void bt_pobierz_Click(object sender, EventArgs e)
        {
            // On failure the grid keeps its old rows.
            if (pobierz_tabele())
            {
                pokaz_kursy();
            }
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.bt_pobierz = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.lab_info = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.AllowUserToAddRows = false;
            this.grid1.AllowUserToDeleteRows = false;
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.Location = new System.Drawing.Point(12, 41);
            this.grid1.Name = "grid1";
            this.grid1.ReadOnly = true;
            this.grid1.RowHeadersVisible = false;
            this.grid1.Size = new System.Drawing.Size(760, 408);
            this.grid1.TabIndex = 0;
            // 
            // bt_pobierz
            // 
            this.bt_pobierz.Location = new System.Drawing.Point(12, 12);
            this.bt_pobierz.Name = "bt_pobierz";
            this.bt_pobierz.Size = new System.Drawing.Size(160, 23);
            this.bt_pobierz.TabIndex = 1;
            this.bt_pobierz.Text = "Pobierz tabelę z NBP";
            this.bt_pobierz.UseVisualStyleBackColor = true;
            this.bt_pobierz.Click += new System.EventHandler(this.bt_pobierz_Click);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.Location = new System.Drawing.Point(697, 12);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(75, 23);
            this.bt_end.TabIndex = 2;
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = true;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // lab_info
            // 
            this.lab_info.AutoSize = true;
            this.lab_info.Location = new System.Drawing.Point(185, 17);
            this.lab_info.Name = "lab_info";
            this.lab_info.Size = new System.Drawing.Size(0, 13);
            this.lab_info.TabIndex = 3;
            // 
            // tab_kur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.lab_info);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.bt_pobierz);
            this.Controls.Add(this.grid1);
            this.Name = "tab_kur";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tabela kursów walut";
            this.Shown += new System.EventHandler(this.tab_kur_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView grid1;
        private Button bt_pobierz;
        private Button bt_end;
        private Label lab_info;
    }
}

/*
 * Provides a messenger window for the logged-in user. It lists messages from CV_CHATS that the
 * user sent or received, or that went to a group the user belongs to, and it sends new ones to a
 * group or to a single worker. warunek builds one shared filter with a @kod parameter, used both
 * by the full reload and by the timer's cheap MAX(chat_id) check. The list is reloaded after
 * sending, after the reply dialog closes, and whenever the 15-second timer sees a chat_id higher
 * than last_id. A selected row opens either the reply dialog or the per-order chat window.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    /// <summary>
    /// Komunikator: lista wiadomości użytkownika (CV_CHATS), wysyłanie do pracownika lub grupy,
    /// odpowiedź (form_CHAT_answer) i czat zlecenia (form_CHAT_zlec). Otwiera go chat_Thread w wątku programu.
    /// </summary>
    public class form_CHAT : Form
    {
        /// <summary>
        /// Only cs is used for queries in this class; cs_dod and rek_par1 are just passed on to the
        /// child forms.
        /// </summary>
        string system = "", cs = "", cs_dod = "";
        DataRow rek_par1;
        CV_user akt_user;
        /// <summary>
        /// Highest chat_id seen at the last reload; 0 means nothing has been loaded yet, so the
        /// first load is never treated as new mail.
        /// </summary>
        long last_id = 0;

        DataGridView dg_chat = new DataGridView();
        TextBox tb_tresc = new TextBox();
        ComboBox cb_adr = new ComboBox();
        Button bt_send = new Button();
        Button bt_odp = new Button();
        Button bt_zlec = new Button();
        DataTable tb_chat = new DataTable();
        DataTable tb_adr = new DataTable();
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        public form_CHAT(string system, string cs, string cs_dod, DataRow rkp, CV_user aku)
        {
            // daty w SQL są napisami: format jak w wątku głównym
            System.Globalization.CultureInfo newCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            newCulture.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
            // Replaces the culture of the thread running the constructor, so every later date
            // formatting on that thread uses these patterns.
            System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;

            this.system = system;
            this.cs = cs;
            this.cs_dod = cs_dod;
            rek_par1 = rkp;
            akt_user = aku;
            this.Tag = "0";

            this.Name = "MAIN_CHAT";
            this.Text = "Komunikator - " + aku.imie + " " + aku.nazwisko;
            this.Width = 640;
            this.Height = 520;
            // Places the window at the top-right corner of the primary screen's working area.
            this.Left = Screen.PrimaryScreen.WorkingArea.Right - this.Width;
            this.Top = Screen.PrimaryScreen.WorkingArea.Top;

            dg_chat.SetBounds(5, 5, 615, 330);
            dg_chat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dg_chat.ReadOnly = true;
            dg_chat.AllowUserToAddRows = false;
            dg_chat.RowHeadersVisible = false;
            dg_chat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dg_chat.MultiSelect = false;
            dg_chat.CellDoubleClick += dg_chat_CellDoubleClick;
            dg_chat.DataBindingComplete += dg_chat_DataBindingComplete;

            cb_adr.SetBounds(5, 340, 300, 21);
            cb_adr.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cb_adr.DropDownStyle = ComboBoxStyle.DropDownList;
            tb_tresc.SetBounds(5, 366, 480, 105);
            tb_tresc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tb_tresc.Multiline = true;
            bt_send.SetBounds(490, 366, 130, 105);
            bt_send.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bt_send.Text = "Wyślij";
            bt_send.Click += bt_send_Click;
            bt_odp.SetBounds(310, 339, 110, 23);
            bt_odp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bt_odp.Text = "Odpowiedz";
            bt_odp.Click += bt_odp_Click;
            bt_zlec.SetBounds(425, 339, 110, 23);
            bt_zlec.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bt_zlec.Text = "Czat zlecenia";
            bt_zlec.Click += bt_zlec_Click;
            this.Controls.AddRange(new Control[] { dg_chat, cb_adr, tb_tresc, bt_send, bt_odp, bt_zlec });

            lista_adr();
            ref_chats();

            timer1.Interval = 15000; // 15 sek
            timer1.Tick += timer1_Tick;
            timer1.Start();
        }

        private string warunek()
        {
            // te same wiadomości, które liczy check_chat
            string w = "(tc.nadawca=@kod OR tc.adresat=@kod OR tc.grupa='ALL' ";
            if (akt_user.lekarz == "T") w += " OR tc.grupa='LEK' ";
            if (akt_user.recepcja == "T") w += " OR tc.grupa='REC' ";
            if (akt_user.kasjer == "T") w += " OR tc.grupa='KAS' ";
            if (akt_user.ksiegowy == "T") w += " OR tc.grupa='KSH' ";
            return w + ")";
        }

        /// <summary>
        /// The first five rows are groups with kod 0, followed by one row per worker with grupa
        /// "KOD". Because tb_adr is the combo's data source, the combo index equals the tb_adr row
        /// index, which bt_send_Click relies on.
        /// </summary>
        private void lista_adr()
        {
            tb_adr.Columns.Add("grupa", typeof(string));
            tb_adr.Columns.Add("kod", typeof(int));
            tb_adr.Columns.Add("opis", typeof(string));
            tb_adr.Rows.Add("ALL", 0, "Wszyscy");
            tb_adr.Rows.Add("LEK", 0, "Lekarze");
            tb_adr.Rows.Add("REC", 0, "Recepcja");
            tb_adr.Rows.Add("KAS", 0, "Kasjerzy");
            tb_adr.Rows.Add("KSH", 0, "Księgowi");

            MySqlConnection sc = new MySqlConnection(cs);
            try
            {
                sc.Open();
                // Skips archived workers, non-positive codes and the current user, so the list
                // never offers the user as their own addressee.
                MySqlCommand c1 = new MySqlCommand("SELECT kod, CONCAT(imie,' ',nazwisko) AS opis FROM CV_PRA WHERE archiw<>'T' AND kod>0 AND kod<>@kod ORDER BY nazwisko", sc);
                c1.Parameters.AddWithValue("@kod", akt_user.kod);
                MySqlDataReader dr = c1.ExecuteReader();
                while (dr.Read())
                {
                    tb_adr.Rows.Add("KOD", Convert.ToInt32(dr["kod"]), "[" + dr["kod"].ToString() + "] " + dr["opis"].ToString());
                }
                dr.Close();
            }
            catch { }
            sc.Close();

            cb_adr.DataSource = tb_adr;
            cb_adr.DisplayMember = "opis";
        }

        private void ref_chats()
        {
            DataTable dt = new DataTable();
            MySqlConnection sc = new MySqlConnection(cs);
            try
            {
                sc.Open();
                string s = "SELECT tc.chat_id, tc.time_rej AS czas, ";
                s += "(SELECT CONCAT(imie,' ',nazwisko) FROM CV_PRA WHERE kod=tc.nadawca) AS od_kogo, ";
                // Direct messages (adresat > 0) show the addressee's name; group messages show the
                // group code instead.
                s += "IF(tc.adresat>0, (SELECT CONCAT(imie,' ',nazwisko) FROM CV_PRA WHERE kod=tc.adresat), tc.grupa) AS do_kogo, ";
                // IFNULL turns missing numbers into 0, so the Convert.ToInt32 calls in the button
                // handlers get a value.
                s += "IFNULL(tc.zlecenie,0) AS zlecenie, tc.tresc, IFNULL(tc.base_id,0) AS base_id, IFNULL(tc.rec_id,0) AS rec_id, tc.zrodlo, IFNULL(tc.nadawca,0) AS nadawca ";
                // The descending sort puts the highest chat_id in row 0, which is read below.
                s += "FROM CV_CHATS tc WHERE " + warunek() + " ORDER BY tc.chat_id DESC";
                MySqlDataAdapter da = new MySqlDataAdapter(s, sc);
                da.SelectCommand.Parameters.AddWithValue("@kod", akt_user.kod);
                da.Fill(dt);
            }
            catch { }
            sc.Close();

            long id = 0;
            if (dt.Rows.Count > 0) id = Convert.ToInt64(dt.Rows[0]["chat_id"]);
            // The first load, with last_id 0, is never new. Later, if last_id is 120 and the
            // reload finds 125, the window is raised.
            bool nowe = id > last_id && last_id > 0;
            last_id = id;

            tb_chat = dt;
            dg_chat.DataSource = tb_chat;

            if (nowe)
            {
                // nowa wiadomość: okno na wierzch
                this.TopMost = true;
                // Switching TopMost on and then off lifts the window above others without pinning
                // it there.
                this.TopMost = false;
            }
        }

        private void dg_chat_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // kolumny powstają przy wiązaniu (pod Mono dopiero, gdy siatka ma uchwyt)
            foreach (string k in new string[] { "chat_id", "base_id", "rec_id", "zrodlo", "nadawca" })
            {
                if (dg_chat.Columns[k] != null) dg_chat.Columns[k].Visible = false;
            }
            if (dg_chat.Columns["tresc"] != null) dg_chat.Columns["tresc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // sprawdź, czy są nowe wiadomości
            long id = 0;
            MySqlConnection sc = new MySqlConnection(cs);
            try
            {
                sc.Open();
                // Only the highest matching id is fetched, so edits or deletions of older messages
                // do not trigger a reload on their own.
                MySqlCommand c1 = new MySqlCommand("SELECT IFNULL(MAX(tc.chat_id),0) FROM CV_CHATS tc WHERE " + warunek(), sc);
                c1.Parameters.AddWithValue("@kod", akt_user.kod);
                id = Convert.ToInt64(c1.ExecuteScalar());
            }
            catch { }
            sc.Close();
            // A failed check leaves id at 0, which never exceeds last_id, so nothing reloads.
            if (id > last_id) ref_chats();
        }

        private void bt_send_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty.
            if (tb_tresc.Text.Trim().Length == 0 || cb_adr.SelectedIndex < 0)
            {
                MessageBox.Show("Wybierz adresata i wpisz treść wiadomości...", "Nic z tego...");
                return;
            }
            // A group row carries kod 0, so adresat is stored as 0 and ref_chats shows the group
            // code. A worker row carries grupa "KOD" and a positive adresat.
            DataRow ra = tb_adr.Rows[cb_adr.SelectedIndex];
            System.DateTime tmr = System.DateTime.Now;

            MySqlConnection sc = new MySqlConnection(cs);
            try
            {
                sc.Open();
                string s = "INSERT INTO CV_CHATS (zrodlo, time_rej, time_rec, nadawca, grupa, adresat, tresc, base_id, rec_id, zlecenie) ";
                // Messages sent here always have zrodlo 'KOD' and zero base_id, rec_id and
                // zlecenie, so they never belong to an order chat.
                s += "VALUES ('KOD', @time_rej, @time_rec, @nadawca, @grupa, @adresat, @tresc, 0, 0, 0)";
                MySqlCommand c1 = new MySqlCommand(s, sc);
                c1.Parameters.AddWithValue("@time_rej", tmr);
                c1.Parameters.AddWithValue("@time_rec", tmr);
                c1.Parameters.AddWithValue("@nadawca", akt_user.kod);
                c1.Parameters.AddWithValue("@grupa", ra["grupa"].ToString());
                c1.Parameters.AddWithValue("@adresat", Convert.ToInt32(ra["kod"]));
                c1.Parameters.AddWithValue("@tresc", tb_tresc.Text.Trim());
                c1.ExecuteNonQuery();
                // The text is cleared only on success, so a failed message can be sent again
                // without retyping.
                tb_tresc.Text = "";
            }
            catch
            {
                MessageBox.Show("Nie udało się wysłać wiadomości...");
            }
            sc.Close();
            // The list is reloaded even when the insert failed.
            ref_chats();
        }

        /// <summary>
        /// Returns the DataRow behind the grid's current row, or null when no row is current.
        /// </summary>
        private DataRow wybrana()
        {
            if (dg_chat.CurrentRow == null) return null;
            return ((DataRowView)dg_chat.CurrentRow.DataBoundItem).Row;
        }

        private void bt_odp_Click(object sender, EventArgs e)
        {
            DataRow r = wybrana();
            if (r == null) return;
            form_CHAT_answer ff = new form_CHAT_answer(cs, cs_dod, rek_par1, Convert.ToInt32(r["chat_id"]), Convert.ToInt32(r["rec_id"]),
                Convert.ToInt32(r["nadawca"]), r["zrodlo"].ToString(), Convert.ToInt32(r["zlecenie"]), r["tresc"].ToString(), akt_user);
            ff.ShowDialog();
            // Reloads after the modal dialog closes, so a reply just sent appears in the list.
            ref_chats();
        }

        private void bt_zlec_Click(object sender, EventArgs e)
        {
            DataRow r = wybrana();
            if (r == null) return;
            int zl = Convert.ToInt32(r["zlecenie"]);
            if (zl <= 0)
            {
                MessageBox.Show("Wiadomość nie dotyczy zlecenia...");
                return;
            }
            // For order 42 the name is "XHAT_000042000000". It identifies an already open window
            // for the same order, so this handler opens at most one window per order.
            string fn = "XHAT_" + zl.ToString("000000") + "000000";
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == fn)
                {
                    f.BringToFront();
                    return;
                }
            }
            try
            {
                // The window is given the name fn, so the search above finds it on the next click;
                // any exception from creating or showing it is ignored.
                form_CHAT_zlec ff = new form_CHAT_zlec(cs, cs_dod, rek_par1, akt_user, zl, -1, -1, fn, "MAN");
                ff.Show();
            }
            catch { }
        }

        private void dg_chat_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataRow r = wybrana();
            if (r == null) return;
            // Rows tied to an order open the order chat; all other rows open the reply dialog.
            if (Convert.ToInt32(r["zlecenie"]) > 0) bt_zlec_Click(sender, e);
            else bt_odp_Click(sender, e);
        }
    }
}

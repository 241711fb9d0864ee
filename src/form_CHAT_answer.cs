/*
 * Lets the user answer a chat message. The constructor stores connection strings, ids and the
 * settings row, and fills the window. When a recording id is given it calls init, which copies the
 * recording from the second database into a temp file that the link label opens. tmp_zls holds the
 * six-digit order number shared by init, bt_send_Click and send_to_android. Sending inserts a row
 * into CV_CHATS through sc, and if the checkbox is ticked, send_to_android writes a text file and
 * uploads it over FTP. sc is opened and closed around each use rather than kept open.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TALTAREL
{
    public partial class form_CHAT_answer : Form
    {
        /// <summary>
        /// nad is the recipient code (prc), base_id the chat being answered and rec_id the CV_IMG2
        /// recording id, where zero means there is no recording.
        /// </summary>
        int nad, base_id, rec_id;
        System.Data.DataRow rek_par1;
        MySqlConnection sc;
        /// <summary>
        /// cs builds sc; cs_dod is used only by init to read the recording.
        /// </summary>
        string cs = "", cs_dod = "", base_tx = "", zrodlo = "";
        CV_user akt_user = new CV_user();
        /// <summary>
        /// tmp_rec is the path of the extracted recording and stays empty until init writes one;
        /// tmp_zls is the order number as six characters, parsed back to int in bt_send_Click.
        /// </summary>
        string tmp_rec = "", tmp_zls = "";




        public form_CHAT_answer(string css, string css2, System.Data.DataRow rkp, int id, int rid, int prc, string src, int zlc, string tx, CV_user aku)
        {
            cs = css;
            cs_dod = css2;
            sc = new MySqlConnection(cs);
            nad = prc; 
            base_id = id;
            rec_id = rid;
            base_tx = tx;
            zrodlo = src;
            rek_par1 = rkp;
            akt_user = aku;

            InitializeComponent();

            this.Text = "Odpowiedź dla [" + prc.ToString();
            // The phone checkbox is enabled only for replies to a recording, but it is also ticked
            // for source "MCH", so such replies default to a phone copy.
            ch_android.Enabled = rec_id > 0;
            ch_android.Checked = rec_id > 0 || src == "MCH";
            lb_listen.Visible = rec_id > 0;
            rt_od.Text = tx;


            // Places this window 100 pixels from the top, with its right edge at the middle of the
            // first open form named MAIN_CHAT; for that form at Left 800 and width 400, and this
            // width 450, Left becomes 800-450+200=550.
            FormCollection fc = Application.OpenForms;
            rt_do.Text = "";
            foreach (Form frm in fc)
            {
                if (frm.Name == "MAIN_CHAT")
                {
                    StartPosition = FormStartPosition.Manual;
                    this.Top = 100;
                    this.Left = frm.Left - this.Width + frm.Width / 2;
                    break;
                }
            }
            // Replaces the title set above, using prc_naz for the recipient's name.
            this.Text = "Dla [" + prc.ToString() + "] " + prc_naz(prc).Trim() + ", zlecenie: " + zlc.ToString();

            // With a recording, init takes the order number from the recording's name; otherwise
            // the given number is padded, so 42 becomes "000042".
            if (rec_id > 0) init();
            else tmp_zls = zlc.ToString("000000");

            rt_do.Select();
        }

        /// <summary>
        /// Reads row rec_id from CV_IMG2 over a separate connection built from cs_dod and writes
        /// its bytes to a temp file in temp_pth, storing the path in tmp_rec. Failures to open or
        /// read are swallowed, leaving tmp_rec empty.
        /// </summary>
        private void init()
        {
            long tx_id = rec_id;
            string dir = rek_par1["temp_pth"].ToString();
            byte[] Content = null;
            string file_ext = "";
            string nazwa = "XXXXXX";
            string dept = "XXX";
            // Default kept when no row is read, so bt_send_Click still has an order number to
            // parse.
            tmp_zls = "000000";

            MySqlConnection sc2 = new MySqlConnection(cs_dod);
            try { sc2.Open(); }
            catch { }
            if (sc2.State == System.Data.ConnectionState.Open)
            {
                string sel = "SELECT file_ext, picture, nazwa, prac_rej FROM CV_IMG2 WHERE cv_img_id=" + tx_id.ToString();
                MySqlCommand c1 = new MySqlCommand(sel, sc2);
                MySqlDataReader dr = c1.ExecuteReader();
                try
                {
                    if (dr.Read())
                    {
                        Content = (Byte[])dr["picture"];
                        file_ext = (string)dr["file_ext"];
                        // Padding to 60 characters keeps the Substring calls in range for short
                        // names: characters 7–12 give the order number and 40–42 the department
                        // code.
                        nazwa = dr["nazwa"].ToString().PadRight(60);
                        tmp_zls = nazwa.Substring(7, 6);

                        dept = nazwa.Substring(40, 3);
                        // Only MGZ and SRV are kept; any other code becomes XXX in the file name.
                        if (dept != "MGZ" && dept != "SRV")
                            dept = "XXX";

                        int praca = 0;
                        try { praca = System.Convert.ToInt32(dr["prac_rej"]); }
                        catch { }

                        // For id 15, department SRV, order 001234 and extension wav this gives
                        // dir\tmp_15_SRV_001234.wav.
                        string fn = dir + "\\tmp_" + tx_id.ToString() + "_" + dept + "_" + tmp_zls + "." + file_ext;

                        tmp_rec = fn;

                        using (System.IO.Stream sm = System.IO.File.Create(fn))
                        {
                            sm.Write(Content, 0, Content.Length);
                        };
                    }
                }
                catch { }
                dr.Close();
                dr.Dispose();
            }
            sc2.Close();
            sc2.Dispose();
        }
        /// <summary>
        /// Returns the first and last name from CV_PRA for the code, or a fixed label for code 0.
        /// If opening or the query fails, including a missing row whose null result throws on
        /// ToString, the default text is returned.
        /// </summary>
        private string prc_naz(int prc)
        {
            if (prc == 0) return "Wszyscy mechanicy";
            MySqlCommand c1 = new MySqlCommand("SELECT CONCAT(imie,' ',nazwisko) AS prc_opis FROM CV_PRA WHERE kod=" + prc.ToString(), sc);
            string naz = "TW Balbina";
            try { sc.Open(); }
            catch { }
            if (sc.State == System.Data.ConnectionState.Open)
            {
                try
                {
                    naz = c1.ExecuteScalar().ToString();
                }
                catch { }

            }
            sc.Close();
            return naz;
        }

        /// <summary>
        /// Opens the extracted recording with the program associated with its extension; does
        /// nothing when init stored no file.
        /// </summary>
        private void b_listen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (tmp_rec.Length > 0)
            {
                Process proc = new Process();
                proc.StartInfo.FileName = tmp_rec;
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                try { proc.Start(); }
                catch { MessageBox.Show("Nie udało się uruchomić skojarzonego programu..."); }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Esc (code 27) closes it whichever control has focus.
        /// </summary>
        private void form_CHAT_answer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == 27)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Builds the reply from an order line, an answer header and the trimmed text, with
        /// apostrophes turned into backticks and backslashes into slashes. An empty answer only
        /// shows a message. A failed connection or insert keeps the form open; success closes sc
        /// and the form, after the optional phone copy.
        /// </summary>
        private void bt_send_Click(object sender, EventArgs e)
        {
            string sel3;

            string tx = "ZLECENIE: " + tmp_zls + System.Environment.NewLine;
            tx = tx + "ODPOWIEDŹ: " + System.Environment.NewLine;
            tx = tx + rt_do.Text.Trim().Replace("'", "`").Replace('\\', '/');

            System.DateTime tmr = System.DateTime.Now;
            System.DateTime tmc = tmr;

            // Parses the padded order number for the zlecenie column, so "001234" gives 1234.
            int zlc = System.Convert.ToInt32(tmp_zls);

            if (rt_do.Text.Trim().Length == 0)
            {
                MessageBox.Show("Musisz wpisać cokolwiek do pola odpowiedzi...", "Nic z tego...");
            }
            else
            {
                try { sc.Open(); }
                catch { }
                if (sc.State == System.Data.ConnectionState.Open)
                {
                    sel3 = "INSERT INTO CV_CHATS (zrodlo, time_rej, time_rec, nadawca, grupa, adresat, tresc, base_id, rec_id, zlecenie) VALUES (";
                    // Both time columns get the same current time and rec_id is written as 0; only
                    // the text goes in as a parameter.
                    sel3 = sel3 + "'KOD', '" + tmr.ToString() + "', '" + tmc.ToString() + "', " + akt_user.kod.ToString() + ", 'KOD', " + nad.ToString() + ", @tresc, " + base_id.ToString() + ", 0, " + zlc.ToString() + ")";
                    MySqlCommand c3 = new MySqlCommand(sel3, sc);
                    c3.Parameters.AddWithValue("@tresc", tx);
                    try { c3.ExecuteNonQuery(); }
                    catch { sc.Close(); MessageBox.Show("Nie udało się zapisać odpowiedzi...", "Błąd"); return; }
                    // sc is still open when send_to_android starts, and it checks only the
                    // connection state before querying.
                    if (ch_android.Checked) send_to_android(tmr, tmc, nad, tx, akt_user.kod, base_id, rec_id);
                }
                else { MessageBox.Show("Brak połączenia z bazą danych...", "Błąd"); return; }
                sc.Close();
                this.Close();

            }
        }
        /// <summary>
        /// Looks up the recipient's device id in CV_PRA and, when answering an existing chat, that
        /// chat's times and group. It builds a file name and text, writes the file to temp_pth and
        /// uploads it with cv_proc.FTP_UploadFile using the server settings from rek_par1. The
        /// button is disabled before the upload and not restored here, because bt_send_Click closes
        /// the form afterwards.
        /// </summary>
        private void send_to_android(System.DateTime tmr, System.DateTime tmc, int adr, string tx, int nad, int bid, int rid)
        {
            System.DateTime tmr2 = System.DateTime.MinValue;
            System.DateTime tmc2 = System.DateTime.MinValue;
            string file_id;
            string nzl = "";

            // Fifteen zeros stand in when the lookup fails or returns an empty value.
            string imei = "000000000000000";
            string sel = "SELECT mac_imei FROM CV_PRA WHERE kod=" + adr.ToString();
            try { sc.Open(); }
            catch { }
            if (sc.State == System.Data.ConnectionState.Open)
            {
                MySqlCommand c1 = new MySqlCommand(sel, sc);
                try { imei = c1.ExecuteScalar().ToString(); }
                catch { }
                if (imei.Length == 0) imei = "000000000000000";
                if (bid > 0)
                {
                    sel = "SELECT chat_id, time_rej, time_rec, grupa FROM CV_CHATS WHERE chat_id=" + bid.ToString();
                    c1 = new MySqlCommand(sel, sc);
                    MySqlDataReader dr = c1.ExecuteReader();
                    if (dr.Read())
                    {
                        try { tmr2 = System.Convert.ToDateTime(dr["time_rej"]); }
                        catch { }
                        try { tmc2 = System.Convert.ToDateTime(dr["time_rec"]); }
                        catch { }
                        try { int bid2 = System.Convert.ToInt32(dr["chat_id"]); }
                        catch { }
                        nzl = dr["grupa"].ToString();
                    }
                    dr.Close();
                    dr.Dispose();
                }
                // Cuts or pads the group to three characters, so "SR" becomes "SRX" and a missing
                // group "XXX".
                nzl = (nzl + "XXX").Substring(0, 3);
            }
            sc.Close();

            // For order 001234, recipient 7, group SRV and sender 12:
            // CV_MCH_001234_<yyyyMMdd>_<HHmmss>_00_000007_SRV_<imei>_000012.TXT; the sender part
            // is left out when the sender code is 0.
            file_id = "CV_MCH_" + tmp_zls + "_";           // pierwsza część nazwy: CV_MCH dla wiadomości chatu
            file_id = file_id + System.DateTime.Now.ToString("yyyyMMdd") + "_"; // data aktualna
            file_id = file_id + System.DateTime.Now.ToString("HHmmss") + "_";   // czas aktualny
            file_id = file_id + "00_";                                     // priorytet PN  
            file_id = file_id + adr.ToString("000000") + "_";             // kod adresata
            file_id = file_id + nzl + "_";
            file_id = file_id + imei.Trim();
            file_id = file_id + (nad > 0 ? "_" + nad.ToString("000000") : "") + ".TXT";       // imei adresata + kod nadawcy

            // The heading depends on whether a recording exists; times stay at DateTime.MinValue
            // when no chat row was read. For recipient 0 the heading and times are replaced by one
            // line, then a blank line and the reply follow.
            string tx2 = "Prośba o kontakt" + System.Environment.NewLine;
            if (rid > 0) tx2 = "Notatka głosowa" + System.Environment.NewLine;
            tx2 = tx2 + "Wysłano: " + tmc2.ToString() + System.Environment.NewLine;
            tx2 = tx2 + "Dostarczono: " + tmr2.ToString();
            if (adr == 0) tx2 = "Informacja do zlecenia";
            tx2 = tx2 + System.Environment.NewLine + System.Environment.NewLine;
            tx2 = tx2 + tx;
            bt_send.Text = "Wysyłam...\nc z e k a j...";
            bt_send.Enabled = false;
            bt_send.Refresh();

            
            string directory = rek_par1["temp_pth"].ToString();
            string server = rek_par1["ftp_server"].ToString().Trim();
            string user = rek_par1["ftp_user"].ToString().Trim();
            string pass = rek_par1["ftp_pass"].ToString().Trim();
            string folder = rek_par1["ftp_fol_exp"].ToString().Trim();
            string local = System.IO.Path.Combine(directory, file_id);
            string remote = file_id;
            // The file is written locally first and uploaded under the same name.
            System.IO.File.WriteAllText(local, tx2);
            cv_proc.FTP_UploadFile(server, user, pass, folder, remote, local);
        }
    }
}

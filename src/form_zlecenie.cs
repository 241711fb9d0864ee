/*
 * Shows one consultation order from a MySQL database and lets the user add notes, manage its
 * service lines and close it. The constructor loads the order with cv_proc.get_zlc and fills the
 * header, the audit lines, the patient and consent fields and the authorised persons. It then
 * builds the patient history panel (ref_hist) and the service grid (ref_usls). Every database step
 * goes through the one connection field sc, opening it around a single statement and closing it
 * again. Notes go to CV_ZLEC_INFO, service lines to CV_ZLEC_DET, and the finish button sets the
 * order's status in CV_ZLECENIA to KAS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    public partial class form_zlecenie : Form
    {
        // ------------------------
        string[] dni = { "niedziela", "poniedziałek", "wtorek", "środa", "czwartek", "piątek", "sobota" };
        /// <summary>
        /// Panels now in pn_hist, in the order they were added; ref_hist shifts every earlier one
        /// down when a new one arrives, so the newest sits at the top.
        /// </summary>
        List<Panel> ones = new List<Panel>();
        // ------------------------

        string cs;
        /// <summary>
        /// Second connection string, kept only to pass on to form_doks.
        /// </summary>
        string cs_dod;
        /// <summary>
        /// Passed on to form_doks unchanged.
        /// </summary>
        DataRow rek_par1;
        RadioButton[] rb_colors;
        DataTable tab_prac;
        CV_wizyta akt_wiz;
        /// <summary>
        /// Order loaded in the constructor; its pacjent and wizyta members feed every handler
        /// below.
        /// </summary>
        CV_zlecenie akt_zlc;
        /// <summary>
        /// Order number given by the caller; ref_hist compares against it to colour the current
        /// order's label.
        /// </summary>
        int akt_zl;
        /// <summary>
        /// Logged-in user; its kod is written as prac_rej or prac_zak and compared with the order's
        /// doctor.
        /// </summary>
        CV_user akt_user;
        /// <summary>
        /// Hour of the visit start, taken from wiz.data_od in the constructor; akt_mn holds the
        /// minutes.
        /// </summary>
        int akt_hr;
        int akt_mn;
        /// <summary>
        /// Shared connection for every query; most methods open it only if it is not open yet and
        /// close it only if they opened it.
        /// </summary>
        MySqlConnection sc;

        /// <summary>
        /// Row last entered in grid3, or null; lb_del_LinkClicked deletes the service behind it.
        /// </summary>
        DataGridViewRow akt_rw;

        private System.ComponentModel.IContainer components = null;

        //=================================
		public form_zlecenie(
				string css,
                string css2,
                DataRow rkp,
                CV_wizyta wiz,
                int zl,
                DataTable tbp,
                CV_user aku)
		{
            cs = css;
            cs_dod = css2;
            rek_par1 = rkp;
            akt_wiz = wiz;
            akt_zl = zl;
            tab_prac = tbp;
            akt_user = aku;

            // The text is padded to 16 so Substring(11,5) cannot run past the end, then the
            // characters at index 11-15 are taken. A text shaped like yyyy-MM-dd HH:mm:ss gives
            // "09:30", so hour 9 and minute 30. The parse depends on the current culture's date
            // format, and a text that does not fit throws a FormatException here.
            string g1 = wiz.data_od.ToString().PadRight(16).Substring(11,5);
            akt_hr = Convert.ToInt16(g1.Substring(0, 2));
            akt_mn = Convert.ToInt16(g1.Substring(3, 2));

            // Only created here; each operation below opens and closes it.
            sc = new MySqlConnection(cs);

            // Must run before any control is touched. It also wires lb_kod and lab_zlecenie
            // TextChanged, so setting their texts below already decides whether the document
            // buttons are visible.
            InitializeComponent();
            //================================
            // pobranie danych zlecenia
            akt_zlc = cv_proc.get_zlc(zl, cs);

            // określenie lekarza
            lab_zlecenie.Text = akt_zlc.zlecenie.ToString();
            lab_data.Text = akt_zlc.data_od.ToShortDateString();
            // Maps NEW to "w toku", OLD to "zamknięte" and SKS to "skasowane". Any other status,
            // including KAS set by bt_zak_Click, shows "---".
            lab_status.Text = akt_zlc.status=="NEW"?"w toku":akt_zlc.status=="OLD"?"zamknięte":akt_zlc.status=="SKS"?"skasowane":"---";
            lab_lekarz.Text = "[" + akt_zlc.pracownik.ToString() + "] "  + akt_zlc.pr_imie + " " + akt_zlc.pr_nazwisko;

            // określenie jednostki
            if (akt_user.kod != akt_zlc.pracownik)
            {
                // Shown only when the logged-in user is not the order's doctor, so the screen
                // shows who is actually working on it.
                lb_jest.Visible = true;
                lab_jest.Visible = true;
                lab_jest.Text   = "[" + akt_user.kod.ToString() + "] " + akt_user.imie + " " + akt_user.nazwisko;
            }

            //================================
            // zlecenie
            tb_z1.Text = "Zlecenie: rej.[" + akt_zlc.prac_rej.ToString() + "] " + akt_zlc.time_rej.ToString();
            // The audit line always starts with registration. The update and cancellation parts
            // are added only when their worker code is above 0, so a code of 0 means the event
            // never happened.
            if (akt_zlc.prac_upd > 0)
            {
                tb_z1.Text += ", upd.[" + akt_zlc.prac_upd.ToString() + "] " + akt_zlc.time_upd.ToString();
            }
            if (akt_zlc.prac_sks > 0)
            {
                tb_z1.Text += ", sks.[" + akt_zlc.prac_sks.ToString() + "] " + akt_zlc.time_sks.ToString();
            }

            // The same audit pattern for the visit, plus SMS and pot entries, each added only for
            // a positive worker code.
            tb_z2.Text = "Grafik: rej.[" + akt_zlc.wizyta.prac_rej.ToString() + "] " + akt_zlc.wizyta.time_rej.ToString();
            if (akt_zlc.wizyta.prac_upd > 0)
            {
                tb_z2.Text += ", upd.[" + akt_zlc.wizyta.prac_upd.ToString() + "] " + akt_zlc.wizyta.time_upd.ToString();
            }
            if (akt_zlc.wizyta.prac_sks > 0)
            {
                tb_z2.Text += ", sks.[" + akt_zlc.wizyta.prac_sks.ToString() + "] " + akt_zlc.wizyta.time_sks.ToString();
            }
            if (akt_zlc.wizyta.prac_SMS > 0)
            {
                tb_z2.Text += ", SMS.[" + akt_zlc.wizyta.prac_SMS.ToString() + "] " + akt_zlc.wizyta.time_SMS.ToString();
            }
            if (akt_zlc.wizyta.prac_pot > 0)
            {
                tb_z2.Text += ", pot.[" + akt_zlc.wizyta.prac_pot.ToString() + "] " + akt_zlc.wizyta.time_pot.ToString(); ;
            }
            // opis
            rt_wiz_opis.Text = akt_zlc.wizyta.opis;

            //================================
            // dane pacjenta
            lb_kod.Text = akt_zlc.pacjent.kod.ToString();
            // lb_kod was set just above, and its TextChanged handler has already shown or hidden
            // bt_doks_p.
            tb_imie.Text = akt_zlc.pacjent.imie;
            tb_nazwisko.Text = akt_zlc.pacjent.nazwisko;
            tb_pesel.Text = akt_zlc.pacjent.pesel;
            tb_kodp.Text = akt_zlc.pacjent.kod_poczt;
            tb_miasto.Text = akt_zlc.pacjent.miasto;
            tb_adres.Text = akt_zlc.pacjent.adres;
            tb_telefon.Text = akt_zlc.pacjent.komorka;
            tb_email.Text = akt_zlc.pacjent.email;
            rt_pcj_opis.Text = akt_zlc.pacjent.info;

            //================================
            // dane RODO
            ch_A.CheckState = (akt_zlc.pacjent.zgoda_A == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_A == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            // Same three-way mapping as ch_A: "T" is Checked, "N" is Unchecked, and anything else,
            // empty or null included, is Indeterminate.
            ch_B.CheckState = (akt_zlc.pacjent.zgoda_B == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_B == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            ch_C.CheckState = (akt_zlc.pacjent.zgoda_C == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_C == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            ch_Z1.CheckState = (akt_zlc.pacjent.zgoda_Z1 == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_Z1 == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            ch_Z2.CheckState = (akt_zlc.pacjent.zgoda_Z2 == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_Z2 == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            ch_T.CheckState = (akt_zlc.pacjent.zgoda_T == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_T == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            ch_S.CheckState = (akt_zlc.pacjent.zgoda_S == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_S == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            ch_E.CheckState = (akt_zlc.pacjent.zgoda_E == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_E == "N") ? CheckState.Unchecked : CheckState.Indeterminate;

            ch_P.CheckState = (akt_zlc.pacjent.zgoda_P == "T") ? CheckState.Checked
                                : (akt_zlc.pacjent.zgoda_P == "N") ? CheckState.Unchecked : CheckState.Indeterminate;
            //============================================================================================
            // inne osoby upoważnione
            tb_imie2.Text = akt_zlc.pacjent.imie2;
            // Second and third authorised person, shown on their own tabs.
            tb_nazwisko2.Text = akt_zlc.pacjent.nazwisko2;
            tb_pesel2.Text = akt_zlc.pacjent.pesel2;
            tb_telefon2.Text = akt_zlc.pacjent.komorka2;
            tb_email2.Text = akt_zlc.pacjent.email2;

            tb_imie3.Text = akt_zlc.pacjent.imie3;
            tb_nazwisko3.Text = akt_zlc.pacjent.nazwisko3;
            tb_pesel3.Text = akt_zlc.pacjent.pesel3;
            tb_telefon3.Text = akt_zlc.pacjent.komorka3;
            tb_email3.Text = akt_zlc.pacjent.email3;

            //================================
            // notatki i wpisy
            ref_hist( akt_zlc.pacjent.kod ,ch_dets.Checked);

            // Overwrites the designer texts with numbers; visibility was already set by the
            // TextChanged handlers.
            bt_doks_p.Text = "Dokumenty pacjenta nr: " + akt_zlc.pacjent.kod.ToString();
            bt_doks_z.Text = "Dokumenty zlecenia nr: " + akt_zlc.zlecenie.ToString();

            // inicjuj komponenty
            init();


        }
        /// <summary>
        /// Runs last in the constructor, once akt_zlc is loaded, because ref_usls filters by its
        /// order number.
        /// </summary>
        private void init()
        {
            ref_usls();		// odśwież dane usług zlecenia

        }

        //=================================
        private void form_zlecenie_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; the designer sets KeyPreview, so the form gets the key even
            // when a text box has focus.
            if (e.KeyChar == 27)
            {
                Close();
            }
        }

        //=================================
        private void rt_akt_TextChanged(object sender, EventArgs e)
        {

        }

        //=================================
        #region "EVENTY"
        private void bt_add_Click(object sender, EventArgs e)
        {
            // Apostrophes become backticks and backslashes become slashes before saving. An empty
            // note skips the insert, but the history is still refreshed at the end.
            string tekst = rt_akt.Text.Replace("'", "`").Replace("\\", "/");
            if (tekst.Length > 0)
            {
                bool zapis = false;
                string r4 = "INSERT INTO CV_ZLEC_INFO ";
                r4 += "(zlecenie, guid, opis, time_rej, prac_rej) VALUES (";
                r4 += akt_zlc.zlecenie.ToString() + ", ";
                r4 += "@guid, ";
                r4 += "@opis, ";
                r4 += "@czas, ";
                r4 += akt_user.kod.ToString() + ")";

                // otwarcie polaczenia globalnego
                try
                {
                    // A failed Open is swallowed and the State test below decides. If sc was
                    // already open, Open throws, the state stays Open and the insert still runs.
                    sc.Open();
                }
                catch { }

                if (sc.State == System.Data.ConnectionState.Open)
                {
                    MySqlCommand cm2 = new MySqlCommand(r4, sc);
                    cm2.Parameters.AddWithValue("@guid", akt_zlc.guid);
                    cm2.Parameters.AddWithValue("@opis", tekst);
                    cm2.Parameters.AddWithValue("@czas", System.DateTime.Now);
                    // po nieudanym zapisie notatka zostaje w polu
                    try { cm2.ExecuteNonQuery(); zapis = true; } catch { }
                }
                // Closes unconditionally, unlike the flg_open pattern used by the later handlers.
                sc.Close();
                // On a failed save the note stays in rt_akt, so the user can try again.
                if (zapis) { rt_akt.Text = ""; } else { MessageBox.Show("Notatka nie została zapisana...", "Nic z tego..."); }
            }
            ref_hist(akt_zlc.pacjent.kod ,ch_dets.Checked);
        }
        #endregion

        //=================================
        private DataTable get_hist(int pcj)
        {
            // Reads every note of every order of this patient with the order's status and start
            // date and the author's name. The rows are sorted by time, oldest first. The WHERE on
            // tz.pacjent keeps only notes whose order exists and belongs to the patient.
            string r1 = "SELECT ti.*, tz.status, tz.data_start, tp.imie, tp.nazwisko ";
            r1 += "FROM CV_ZLEC_INFO ti ";
            r1 += "LEFT JOIN CV_ZLECENIA tz ON tz.zlecenie=ti.zlecenie ";
            r1 += "LEFT JOIN CV_PRA tp ON tp.kod=ti.prac_rej ";
            r1 += "WHERE tz.pacjent="+ pcj.ToString() + " ";
            r1 += "ORDER BY ti.time_rej ";


            DataTable t1 = new DataTable();
            // A failed open or fill leaves t1 empty, so the history is simply blank and no message
            // is shown.
            try { sc.Open(); }
            catch { }
            if (sc.State == System.Data.ConnectionState.Open)
            {
                MySqlDataAdapter ad1 = new MySqlDataAdapter(r1, sc);
                try
                {
                    ad1.Fill(t1);
                }
                catch
                {
                }
            }
            sc.Close();

            // Each row holds the one_hist object and copies of time_rej and zlecenie, because
            // ref_hist filters and sorts those columns with DataTable.Select.
            DataTable tabr = new DataTable();
            tabr.Columns.Add("linia",typeof(one_hist));
            tabr.Columns.Add("time_rej", typeof(DateTime));
            tabr.Columns.Add("zlecenie", typeof(Int32));

            Font font1 = new Font("Arial", 14);
            Font font2 = new Font("Arial", 9);

            for (int ii = 0; ii < t1.Rows.Count; ii++)
            {
                DataRow mr = t1.Rows[ii];

                int zlecenie = Convert.ToInt32(mr["zlecenie"]);
                string status = mr["status"].ToString();
                DateTime data_start = Convert.ToDateTime(mr["data_start"]);

                string opis = mr["opis"].ToString();
                DateTime czas_rej = Convert.ToDateTime(mr["time_rej"]);
                int prac_rej = Convert.ToInt32(mr["prac_rej"]);
                string imie = mr["imie"].ToString();
                string nazwisko = mr["nazwisko"].ToString();

                one_hist rei = new one_hist();

                rei.zlecenie = zlecenie;
                rei.status = status;
                rei.data_start = data_start;

                rei.opis = opis;
                rei.time_rej = czas_rej;
                rei.prac_rej = prac_rej;
                rei.imie = imie;
                rei.nazwisko = nazwisko;


                DataRow wr = tabr.NewRow();
                wr["linia"] = rei;
                wr["time_rej"] = czas_rej;
                wr["zlecenie"] = zlecenie;
                tabr.Rows.Add(wr);
            }

            return tabr;
        }

		/// <summary>
		/// Rebuilds pn_hist. When dets is true, every note gets its own panel with its own text.
		/// When dets is false, each order gets one panel on its first note, combining all of that
		/// order's notes, newest first. plist records the orders already drawn.
		/// </summary>
		private void ref_hist(int pcj,bool dets)
		{
            // odczyt danych
            DataTable tab = get_hist(pcj);

            // skasuj old's
            pn_hist.Controls.Clear();
            // Clears the old panels from both the container and the list before rebuilding.
            ones.Clear();


            int wys = 80;
            List<int> plist = new List<int>();
            for (int ii = 0; ii < tab.Rows.Count; ii++)
            {
                one_hist mr = (one_hist)tab.Rows[ii]["linia"];

                // określ dodawane linie
                if (dets || !plist.Contains(mr.zlecenie))
                {
                    plist.Add(mr.zlecenie);

                    // skompletuj tekst
                    string s1 = "";
                    // Gathers all notes of this order, newest first. Each adds a header
                    // "yyyy-MM-dd HH:mm - [kod] imie nazwisko", its trimmed text and a separator
                    // line.
                    foreach (DataRow dr in tab.Select("zlecenie="+mr.zlecenie.ToString(),"time_rej DESC"))
                    {
                        one_hist kr = (one_hist)dr["linia"];
                        s1 += kr.time_rej.ToString("yyyy-MM-dd HH:mm")
                                + " - [" + kr.prac_rej.ToString()
                                + "] " + kr.imie + " " + kr.nazwisko + Environment.NewLine;
                        s1 += kr.opis.Trim() + Environment.NewLine;
                        s1 += "----------------------------" + Environment.NewLine;
                    }



                    // dodaj zlecenie i rtb
                    Panel p1 = new Panel();
                    // Every new panel starts at the top, and the loop below pushes earlier ones
                    // down. With tab sorted oldest first, the newest ends on top. Example: a 100
                    // px panel sits at 0; a 60 px panel then goes to 0 and the first moves to 70.
                    p1.Top=0;
                    // The 25 px margin leaves room for pn_hist's scroll bar, since it has
                    // AutoScroll.
                    p1.Width = pn_hist.Width-25;
                    p1.Left = 5;
                    p1.BorderStyle = BorderStyle.FixedSingle;

                    Label l1 = new Label();
                    l1.AutoSize = true;
                    l1.ForeColor = Color.Red;
                    // Red by default, green for the order this form shows, and black whenever the
                    // status is not NEW. The last rule wins, so the current order turns black once
                    // it is closed.
                    if (mr.zlecenie == akt_zl) l1.ForeColor = Color.Green;
                    if (mr.status != "NEW") l1.ForeColor = Color.Black;
                    l1.Top=2;
                    l1.Left=2;
                    l1.Text = "";
                    if (dets)
                         l1.Text += mr.time_rej.ToString("yyyy-MM-dd HH:mm")
                                + " - [" + mr.prac_rej.ToString()
                                + "] " + mr.imie + " " + mr.nazwisko + ", ";
                    l1.Text += "Zlecenie/Wizyta: [" + mr.zlecenie.ToString()
                                + "], z dn." + mr.data_start.ToShortDateString();
                    p1.Controls.Add(l1);

                    RichTextBox rt1 = new RichTextBox();
                    rt1.Font = new Font("Arial",10);
                    rt1.Top = l1.Top + l1.Height + 2;
                    rt1.Left = 1;
                    rt1.Width = p1.Width - 4;
                    rt1.Text = dets?mr.opis:s1;
                    // Height is the number of '\n'-separated pieces times the font height, plus
                    // 10. Two combined notes give 6 newlines, so 7 pieces counting the empty one
                    // after the final newline, and 7 × h + 10 in all.
                    wys = (dets ? mr.opis : s1).Split('\n').Length * rt1.Font.Height + 10;
                    rt1.Height = wys;
                    p1.Controls.Add(rt1);

                    // Label, box and three 2 px gaps add up to the panel height.
                    p1.Height = 2 + l1.Height + 2 + wys + 2;
                    pn_hist.Controls.Add(p1);
                    for (int ip = 0; ip < ones.Count; ip++)
                        ones[ip].Top += p1.Height + 10;
                    ones.Add(p1);
                }


            }
        }

        /// <summary>
        /// Switches between per-note and per-order history and redraws.
        /// </summary>
        private void ch_dets_CheckedChanged(object sender, EventArgs e)
        {
            ref_hist(akt_zlc.pacjent.kod, ch_dets.Checked);
        }

        /// <summary>
        /// The patient documents button shows only when the code parses to a positive number; "---"
        /// fails to parse, leaves 0 and hides it.
        /// </summary>
        private void lb_kod_TextChanged(object sender, EventArgs e)
        {
            int cr = 0;
            try
            {
                cr = Convert.ToInt32(lb_kod.Text);
            }
            catch { }
            bt_doks_p.Visible = (cr > 0);
        }

        /// <summary>
        /// Visible only for 1 to 999998; the designer's placeholder 999999 and any text that is not
        /// a number keep the button hidden.
        /// </summary>
        private void lab_zlecenie_TextChanged(object sender, EventArgs e)
        {
            int cr = 0;
            try
            {
                cr = Convert.ToInt32(lab_zlecenie.Text);
            }
            catch { }
            bt_doks_z.Visible = (cr > 0 && cr < 999999);
            
        }

        /// <summary>
        /// Builds a CV_user carrying the patient's code, name, id and this order number. It opens
        /// form_doks in "PACJ" mode, modal over this form.
        /// </summary>
        private void bt_doks_p_Click(object sender, EventArgs e)
        {
            //form_doks
            CV_user au = new CV_user();
            au.kod = akt_zlc.pacjent.kod;
            au.nazwisko = akt_zlc.pacjent.nazwisko;
            au.imie = akt_zlc.pacjent.imie;
            au.id = (int)akt_zlc.pacjent.id;
            au.zlecenie = akt_zlc.zlecenie;
            form_doks fd = new form_doks("PACJ", au, cs, cs_dod, rek_par1, akt_user);
            fd.ShowDialog(this);
        }

        /// <summary>
        /// Same as bt_doks_p_Click, but opens form_doks in "ZLEC" mode.
        /// </summary>
        private void bt_doks_z_Click(object sender, EventArgs e)
        {
            //form_doks
            CV_user au = new CV_user();
            au.kod = akt_zlc.pacjent.kod;
            au.nazwisko = akt_zlc.pacjent.nazwisko;
            au.imie = akt_zlc.pacjent.imie;
            au.id = (int)akt_zlc.pacjent.id;
            au.zlecenie = akt_zlc.zlecenie;
            form_doks fd = new form_doks("ZLEC", au, cs, cs_dod, rek_par1, akt_user);
            fd.ShowDialog(this);
        }

        /// <summary>
        /// After the modal picker closes, its Tag holds the template text. A non-empty text
        /// replaces the whole note rather than being appended.
        /// </summary>
        private void lb_szab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            form_szabl f1 = new form_szabl(akt_user,cs);
            f1.ShowDialog();
            string t1 = f1.Tag.ToString();
            if (t1.Length > 0)
            {
                rt_akt.Text = this.cnv_szabl(t1);
            }
        }

        /// <summary>
        /// Replaces &lt;&lt;DATA&gt;&gt;, &lt;&lt;GODZINA&gt;&gt;, &lt;&lt;IMIE&gt;&gt;,
        /// &lt;&lt;NAZWISKO&gt;&gt;, &lt;&lt;ZLECENIE&gt;&gt; and &lt;&lt;DATAZ&gt;&gt;. Because
        /// the closing &gt;&gt; is part of each pattern, &lt;&lt;DATA&gt;&gt; never matches inside
        /// &lt;&lt;DATAZ&gt;&gt;, so the loop order is harmless. Dates and times use the current
        /// culture's short formats.
        /// </summary>
        private string cnv_szabl(string inp)
        {
            string r1 = inp;

            string[] pst = { "DATA", "GODZINA", "IMIE", "NAZWISKO", "ZLECENIE", "DATAZ" };
            for (int ip = 0; ip < pst.Length; ip++)
            {
                string sr = "<<" + pst[ip] + ">>";
                switch (pst[ip])
                {
                    case "DATA": r1 = r1.Replace(sr, System.DateTime.Now.ToShortDateString()); break;
                    case "GODZINA": r1 = r1.Replace(sr, System.DateTime.Now.ToShortTimeString()); break;
                    case "IMIE": r1 = r1.Replace(sr, akt_zlc.pacjent.imie); break;
                    case "NAZWISKO": r1 = r1.Replace(sr, akt_zlc.pacjent.nazwisko); break;
                    case "ZLECENIE": r1 = r1.Replace(sr, akt_zlc.zlecenie.ToString()); break;
                    case "DATAZ": r1 = r1.Replace(sr, akt_zlc.data_od.ToShortDateString()); break;
                }
            }

            return r1;
        }

        /// <summary>
        /// f_dod_poz receives the shared connection and returns its choice in Tag as a CV_usluga. A
        /// row is inserted only when the code or the description is non-empty, and then the grid is
        /// reloaded.
        /// </summary>
        private void lb_dod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // formularz dodawania usługi
            f_dod_poz fp = new f_dod_poz(sc);
            fp.ShowDialog();
            CV_usluga usl = (CV_usluga)fp.Tag;

            // jeżeli coś jest załaduj do bazy i odśwież...
            if ((usl.kod.Length > 0) || (usl.opis.Length > 0))
            {
                string kod_usl = usl.kod;
                string opis_usl = usl.opis;
                decimal cena = usl.cena;
                string waluta = usl.waluta;
                decimal vat = usl.vat;

                string r5 = "INSERT INTO CV_ZLEC_DET (zlecenie, guid, kod, opis, cena, waluta, vat, time_rej, prac_rej) ";
                r5+="VALUES (";
                r5+=akt_zlc.zlecenie.ToString() + ", ";
                r5+="@guid, ";
                r5+="@kod, ";
                r5+="@opis, ";
                // The price goes into the SQL text, with a comma turned into a dot so a culture
                // using decimal commas still gives a number, e.g. 12,50 becomes 12.50. VAT is
                // written with format "00", so 8 becomes 08.
                r5+=cena.ToString().Replace(",", ".") + ", ";
                r5+="@waluta, ";
                r5+=vat.ToString("00") + ", ";
                r5+="'" + System.DateTime.Now.ToString() + "', ";
                r5+=akt_user.kod.ToString() + ")";
                
             
                // Set only when this method opened sc, so a connection already open stays open for
                // whoever opened it.
                bool flg_open = false;
                // otwarcie polaczenia globalnego
                if (sc.State != System.Data.ConnectionState.Open)
                {
                    flg_open = true;
                    try
                    {
                        sc.Open();
                    }
                    catch { }
                }
                if (sc.State == System.Data.ConnectionState.Open)
                {
                    MySqlCommand cm5 = new MySqlCommand(r5, sc);
                    cm5.Parameters.AddWithValue("@guid", akt_zlc.guid);
                    cm5.Parameters.AddWithValue("@kod", kod_usl);
                    cm5.Parameters.AddWithValue("@opis", opis_usl);
                    cm5.Parameters.AddWithValue("@waluta", waluta);
                    cm5.ExecuteNonQuery();
                }
                if (flg_open)
                    sc.Close();

                ref_usls();

            }


        }

        /// <summary>
        /// Loads every service line of this order into grid3 and fixes the grid as read-only with
        /// full-row selection. cv_proc.kolumny runs before binding. Every column is then hidden
        /// and, when rows exist, only kod, opis, cena, waluta and vat are shown.
        /// </summary>
        private void ref_usls()
        {
            string r7 = "SELECT tu.* FROM ";
            r7+="CV_ZLEC_DET tu ";
            r7+="WHERE tu.zlecenie=" + akt_zlc.zlecenie.ToString();

            bool flg_open = false;
            // otwarcie polaczenia globalnego
            if (sc.State != System.Data.ConnectionState.Open)
            {
                flg_open = true;
                try
                {
                    sc.Open();
                }
                catch { }
            }

            // odczyt tabeli prac. z usług
            DataTable tabel = new DataTable();
            if (sc.State == System.Data.ConnectionState.Open)
            {
                MySqlDataAdapter ad7 = new MySqlDataAdapter(r7, sc);
                ad7.Fill(tabel);
            }
            if (flg_open)
                sc.Close();


            grid3.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid3.RowTemplate.Height = 18;
            grid3.AllowUserToAddRows = false;
            grid3.ReadOnly = true;
            grid3.RowHeadersVisible = false;
            grid3.AllowUserToResizeRows = false;


            cv_proc.kolumny(grid3, tabel);
            grid3.DataSource = tabel;
            // Set after binding; the columns already generated from tabel stay in place.
            grid3.AutoGenerateColumns = false;

            for (int i = 0; i < grid3.ColumnCount; i++)
                grid3.Columns[i].Visible = false;


            // With no rows the columns stay hidden, so an order without services shows an empty
            // grid.
            if (tabel.Rows.Count > 0)
            {
                //==============
                // te pokazuj

                grid3.Columns["kod"].DisplayIndex = 0;
                grid3.Columns["kod"].HeaderText = "Kod_usl.";
                grid3.Columns["kod"].Width = 60;
                grid3.Columns["kod"].Visible = true;

                grid3.Columns["opis"].DisplayIndex = 1;
                grid3.Columns["opis"].HeaderText = "Opis";
                grid3.Columns["opis"].Width = 300;
                grid3.Columns["opis"].Visible = true;

                grid3.Columns["cena"].DisplayIndex = 5;
                grid3.Columns["cena"].HeaderText = "Cen.netto";
                grid3.Columns["cena"].Width = 70;
                grid3.Columns["cena"].Visible = true;
                grid3.Columns["cena"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                grid3.Columns["waluta"].DisplayIndex = 6;
                grid3.Columns["waluta"].HeaderText = "Wal.";
                grid3.Columns["waluta"].Width = 40;
                grid3.Columns["waluta"].Visible = true;

                grid3.Columns["vat"].DisplayIndex = 7;
                grid3.Columns["vat"].HeaderText = "VAT%";
                grid3.Columns["vat"].Width = 40;
                grid3.Columns["vat"].Visible = true;
                grid3.Columns["vat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid3.Columns["vat"].DefaultCellStyle.Format = "00";
            }

        }

        /// <summary>
        /// Remembers the entered row for lb_del; a negative index, such as a header, leaves it
        /// null.
        /// </summary>
        private void grid3_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            akt_rw = null;
            int nrw = e.RowIndex;
            if (nrw >= 0)
            {
                akt_rw = grid3.Rows[nrw];
            }
        }

        private void lb_del_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // kasuj wpis z listy
            if (akt_rw != null)
            {
                // zl_det_id is a hidden column of the bound row; a value of 0 or less brings up
                // the "Wskaż pozycję" message instead of a delete.
                Int64 pr_id = Convert.ToInt64(akt_rw.Cells["zl_det_id"].Value);
                string pr_na = akt_rw.Cells["opis"].Value.ToString();
                if (pr_id > 0)
                {
                    DialogResult dr1;
                    dr1 = MessageBox.Show("Czy rzeczywiscie chcesz usunąć tę pozycję z listy?"
                                            , pr_na,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);
                    if (dr1 == DialogResult.Yes)
                    {
                        // The DELETE is run through the adapter's Fill, which executes the
                        // statement; the table it fills stays empty and is not used.
                        string r8 = "DELETE FROM CV_ZLEC_DET ";
                        r8+="WHERE zl_det_id=" + pr_id.ToString();

                        bool flg_open = false;
                        // otwarcie polaczenia globalnego
                        if (sc.State != System.Data.ConnectionState.Open)
                        {
                            flg_open = true;
                            try
                            {
                                sc.Open();
                            }
                            catch { }
                        }


                        DataTable tab = new DataTable();
                        if (sc.State == System.Data.ConnectionState.Open)
                        {
                            MySqlDataAdapter ad8 = new MySqlDataAdapter(r8, sc);
                            ad8.Fill(tab);
                        }
                        if (flg_open)
                            sc.Close();

                        ref_usls();
                    }
                }
                else
                {
                    MessageBox.Show("Wskaż pozycję do usunięcia..."
                                            , "Nic z tego..."
                                            , MessageBoxButtons.OK
                                            , MessageBoxIcon.Stop);
                }
            }

        }

        private void bt_zak_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. It then sets status KAS, the finish time as a parameter
            // and the user's code on this order, and closes the form.
            string op1 = "ZLECENIE / KONSULATACJA nr: " + akt_zlc.zlecenie.ToString();

            DialogResult dr1;
            dr1 = MessageBox.Show("Czy na pewno jesteś gotów zakończyć to zlecenie \ni przekazać je do rozliczenia w KASA?"
                                    , op1,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question);
            if (dr1 == DialogResult.Yes)
            {
                string r6 = "UPDATE CV_ZLECENIA SET ";
                r6+="status='KAS', ";
                r6+="time_zak=@czas, ";
                r6+="prac_zak=" + akt_user.kod.ToString() + " ";
                r6+="WHERE zlecenie=" + akt_zlc.zlecenie.ToString() ;

                bool flg_open = false;
                // otwarcie polaczenia globalnego
                if (sc.State != System.Data.ConnectionState.Open)
                {
                    flg_open = true;
                    try
                    {
                        sc.Open();
                    }
                    catch { }
                }
                if (sc.State == System.Data.ConnectionState.Open)
                {
                    MySqlCommand cm6 = new MySqlCommand(r6, sc);
                    cm6.Parameters.AddWithValue("@czas", System.DateTime.Now);
                    cm6.ExecuteNonQuery();
                }
                else { MessageBox.Show("Brak połączenia z bazą danych. Zlecenie nie zostało zakończone.", "Nic z tego..."); return; }
                // Closes only a connection this handler opened itself.
                if (flg_open)
                    sc.Close();
                //============= 
                this.Close();
            }

        }

	}
}

/*
 * Edits one entry of the visit schedule (CV_GRAFIK) together with the patient (CV_PACJENT)
 * attached to it. The constructor splits the visit start into akt_hr and akt_mn, fills the station
 * buttons from the parameter row and calls init, which copies the CV_wizyta into the controls. A
 * patient is either chosen from a search shown in grid1, started by a complete valid PESEL or by
 * the znajdź link, or typed in as a new one. ret_pac is the patient that saving writes.
 * bt_save_Click copies every control into ret_pac, updates or inserts the patient, then updates or
 * inserts the schedule row and closes the form.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    public partial class form_wizyta : Form
    {
        /// <summary>
        /// Connection string used for sc; it is also passed to the consent printout and to
        /// form_doks.
        /// </summary>
        private string cs;
        /// <summary>
        /// Second connection string, passed on only to form_doks.
        /// </summary>
        private string cs_dod;
        /// <summary>
        /// Parameter row: supplies color_1..color_9 and color_1n..color_9n for the station buttons
        /// and the fullrow setting for the search grid.
        /// </summary>
        private DataRow rek_par1;
        /// <summary>
        /// Station buttons in order, so index i stands for stanowisko i+1 both when loading and
        /// when saving.
        /// </summary>
        private RadioButton[] rb_colors;
        /// <summary>
        /// The visit being edited; the caller's own object is kept, so what bt_save_Click sets on
        /// it (stanowisko, opis, typ, rodzaj, the new guid) is visible to the caller after the form
        /// closes.
        /// </summary>
        CV_wizyta akt_wiz = new CV_wizyta();
        /// <summary>
        /// Employee rows with kod, imie, nazwisko and graf_czas; init takes the default visit
        /// length from it.
        /// </summary>
        private DataTable tab_prac;
        /// <summary>
        /// Current user; its kod is stored as prac_rej on a new entry.
        /// </summary>
        CV_user akt_user;
        /// <summary>
        /// Start hour and minute held by the form; lb_round_LinkClicked may change them, and
        /// bt_save_Click builds the start time from them rather than from the time in data_od.
        /// </summary>
        int akt_hr;
        int akt_mn;
        /// <summary>
        /// One connection shared by the search and the save; each opens it and closes it again.
        /// </summary>
        MySqlConnection sc;
        /// <summary>
        /// Weekday names indexed by DayOfWeek, which numbers Sunday as 0.
        /// </summary>
        string[] dni = { "niedziela", "poniedziałek", "wtorek", "środa", "czwartek", "piątek", "sobota" };
        /// <summary>
        /// Patient that saving writes: an id above 0 means an UPDATE of that ktr_id row, otherwise
        /// a new row is inserted. It is replaced by init for a stored patient, by a grid row pick
        /// and by lb_clear.
        /// </summary>
        CV_pacjent ret_pac = new CV_pacjent();
        /// <summary>
        /// Last search result, bound to grid1.
        /// </summary>
        DataTable tb_pac = new DataTable();
        /// <summary>
        /// While true, a change of tb_pesel does not start the automatic search; code that writes
        /// tb_pesel itself sets it around the write.
        /// </summary>
        bool not_pes;
        /// <summary>
        /// Parallel arrays: checking rb_minuty1[i] sets the length to rb_minuty2[i] minutes.
        /// </summary>
        private RadioButton[] rb_minuty1;
        private int[] rb_minuty2;

        public form_wizyta(string css, string css2, DataRow rkp, CV_wizyta wiz, DataTable tbp, CV_user aku)
        {
            cs = css;
            cs_dod = css2;
            rek_par1 = rkp;
            akt_wiz = wiz;
            tab_prac = tbp;
            akt_user = aku;
            // PadRight(16) keeps Substring(11, 5) inside the string; when characters 11 to 15 read
            // 09:40, akt_hr becomes 9 and akt_mn 40. Where the time sits depends on the culture's
            // date format.
            string ec = wiz.data_od.ToString().PadRight(16);
            ec = ec.Substring(11, 5);
            akt_hr = Convert.ToInt16(ec.Substring(0,2));
            akt_mn = Convert.ToInt16(ec.Substring(3, 2));
            // Only created here; pcj_seek and bt_save_Click open it when they need it.
            sc = new MySqlConnection(cs);
            InitializeComponent();
            // An empty guid marks a visit that is not stored yet.
            this.Text= wiz.guid.Length==0 ? "Nowa wizyta" : "Edycja wpisu"; 
            // Hides the search grid so the notes and history panel shows first.
            spc_main.Panel1Collapsed = true;
            lb_prac0.Text = "Lekarz";


            rb_colors = new RadioButton[] { rbc_1, rbc_2, rbc_3, rbc_4, rbc_5, rbc_6, rbc_7, rbc_8, rbc_9 };
            // Station 1 is the default; init checks the visit's own station instead when it lies
            // between 1 and 9.
            rb_colors[0].Checked = true;

            rb_minuty1 = new RadioButton[] { rbt_1, rbt_2, rbt_3, rbt_4, rbt_5, rbt_6 };
            // Minute values matching rb_minuty1 position by position.
            rb_minuty2 = new int[] { 10, 15, 20, 30, 45, 60 };

            // Colour and caption of each station button come from the parameter row, the colour
            // through cv_proc.get_col.
            rbc_1.BackColor = cv_proc.get_col(rek_par1["color_1"].ToString());
            rbc_2.BackColor = cv_proc.get_col(rek_par1["color_2"].ToString());
            rbc_3.BackColor = cv_proc.get_col(rek_par1["color_3"].ToString());
            rbc_4.BackColor = cv_proc.get_col(rek_par1["color_4"].ToString());
            rbc_5.BackColor = cv_proc.get_col(rek_par1["color_5"].ToString());
            rbc_6.BackColor = cv_proc.get_col(rek_par1["color_6"].ToString());
            rbc_7.BackColor = cv_proc.get_col(rek_par1["color_7"].ToString());
            rbc_8.BackColor = cv_proc.get_col(rek_par1["color_8"].ToString());
            rbc_9.BackColor = cv_proc.get_col(rek_par1["color_9"].ToString());
            rbc_1.Text = rek_par1["color_1n"].ToString();
            rbc_2.Text = rek_par1["color_2n"].ToString();
            rbc_3.Text = rek_par1["color_3n"].ToString();
            rbc_4.Text = rek_par1["color_4n"].ToString();
            rbc_5.Text = rek_par1["color_5n"].ToString();
            rbc_6.Text = rek_par1["color_6n"].ToString();
            rbc_7.Text = rek_par1["color_7n"].ToString();
            rbc_8.Text = rek_par1["color_8n"].ToString();
            rbc_9.Text = rek_par1["color_9n"].ToString();

            // Runs after rb_colors is filled, since init indexes it.
            init();
        }

        /// <summary>
        /// Copies akt_wiz into the controls; called once from the constructor.
        /// </summary>
        private void init()
        {
            // A station outside 1..9 leaves the default rbc_1 checked.
            if (akt_wiz.stanowisko > 0 && akt_wiz.stanowisko < 10) { rb_colors[akt_wiz.stanowisko-1].Checked = true; }
            
            lb_data.Text = akt_wiz.data_od.ToShortDateString() +" - " + dni[(int)akt_wiz.data_od.DayOfWeek];

            lb_godzina.Text = akt_hr.ToString("00") + ":" + akt_mn.ToString("00");
            string em = akt_mn.ToString("00");
            // The rounding link is offered only when the minute does not already end in 0 or 5: 40
            // or 45 hide it, 43 shows it.
            if (em.Substring(1, 1) == "0" || (em.Substring(1, 1) == "5")) { lb_round.Visible = false; }
            
            // A length of 0 means none is chosen yet, so the employee's graf_czas is taken,
            // matched on kod, together with the employee's names.
            if (akt_wiz.czas == 0)
            {
                DataRow[] rl = tab_prac.Select("kod=" + akt_wiz.pracownik.ToString());
                if (rl.Length > 0) 
                {
                    akt_wiz.pr_imie = rl[0]["imie"].ToString();
                    akt_wiz.pr_nazwisko = rl[0]["nazwisko"].ToString();
                    akt_wiz.czas = Convert.ToInt32(rl[0]["graf_czas"]);
                }
            }

            // Still 0, because the employee is not found or has graf_czas 0, falls back to 15
            // minutes.
            if (akt_wiz.czas == 0) { akt_wiz.czas = 15; }
            lb_prac.Text = akt_wiz.pr_imie + " " + akt_wiz.pr_nazwisko + " [" + akt_wiz.pracownik.ToString() + "]";
            tb_czas.Text = akt_wiz.czas.ToString();
            // Only a visit with a patient kod fills the patient fields; ret_pac gets just id and
            // kod, because saving rebuilds the rest from the controls.
            if (akt_wiz.pacjent.kod > 0)
            {
                ret_pac = new CV_pacjent();
                ret_pac.id = akt_wiz.pacjent.id;
                ret_pac.kod = akt_wiz.pacjent.kod;
                // not_pes blocks the automatic search while the stored PESEL is written;
                // tb_pesel_TextChanged still fills tb_data_ur, and the stored birth date below
                // then replaces that value.
                not_pes = true;
                tb_pesel.Text=akt_wiz.pacjent.pesel;
                not_pes = false;
                // Setting lb_kod shows or hides bt_doks through lb_kod_TextChanged.
                lb_kod.Text = akt_wiz.pacjent.kod.ToString();
                tb_imie.Text = akt_wiz.pacjent.imie;
                tb_nazwisko.Text = akt_wiz.pacjent.nazwisko;
                tb_telefon.Text = akt_wiz.pacjent.komorka;
                tb_email.Text = akt_wiz.pacjent.email;
                tb_kodp.Text = akt_wiz.pacjent.kod_poczt;
                tb_miasto.Text = akt_wiz.pacjent.miasto;
                tb_adres.Text = akt_wiz.pacjent.adres;
                tb_data_ur.Text = akt_wiz.pacjent.data_ur.ToShortDateString();;

                // Only the value "T" checks a consent box; any other value leaves it unchecked.
                if (akt_wiz.pacjent.zgoda_A == "T") { ch_A.Checked = true; } else { ch_A.Checked = false; }
                if (akt_wiz.pacjent.zgoda_B == "T") { ch_B.Checked = true; } else { ch_B.Checked = false; }
                if (akt_wiz.pacjent.zgoda_C == "T") { ch_C.Checked = true; } else { ch_C.Checked = false; }

                if (akt_wiz.pacjent.zgoda_T == "T") { ch_T.Checked = true; } else { ch_T.Checked = false; }
                if (akt_wiz.pacjent.zgoda_S == "T") { ch_S.Checked = true; } else { ch_S.Checked = false; }
                if (akt_wiz.pacjent.zgoda_E == "T") { ch_E.Checked = true; } else { ch_E.Checked = false; }
                if (akt_wiz.pacjent.zgoda_P == "T") { ch_P.Checked = true; } else { ch_P.Checked = false; }

                if (akt_wiz.pacjent.zgoda_Z1 == "T") { ch_Z1.Checked = true; } else { ch_Z1.Checked = false; }
                if (akt_wiz.pacjent.zgoda_Z2 == "T") { ch_Z2.Checked = true; } else { ch_Z2.Checked = false; }

                tb_pesel2.Text = akt_wiz.pacjent.pesel2;
                tb_imie2.Text = akt_wiz.pacjent.imie2;
                tb_nazwisko2.Text = akt_wiz.pacjent.nazwisko2;
                tb_telefon2.Text = akt_wiz.pacjent.komorka2;
                tb_email2.Text = akt_wiz.pacjent.email2;

                tb_pesel3.Text = akt_wiz.pacjent.pesel3;
                tb_imie3.Text = akt_wiz.pacjent.imie3;
                tb_nazwisko3.Text = akt_wiz.pacjent.nazwisko3;
                tb_telefon3.Text = akt_wiz.pacjent.komorka3;
                tb_email3.Text = akt_wiz.pacjent.email3;
            }

            rt_opis.Text = akt_wiz.opis;

            // The note tabs are filled from akt_wiz.pacjent even when no patient kod is set.
            rt_leki.Text = akt_wiz.pacjent.leki;
            rt_ucz.Text = akt_wiz.pacjent.uczulenia;
            rt_inne.Text = akt_wiz.pacjent.inne;
            rt_info.Text = akt_wiz.pacjent.info;

            // A stored entry shows who registered it and when; for a new one the info box is
            // hidden.
            if (akt_wiz.guid.Length > 0)
            { tb_info.Text = "Wpis z dnia: " + akt_wiz.time_rej.ToString() + 
                    ", zarejestrowany przez: ["+akt_wiz.prac_rej.ToString() + "]"; }
            else { tb_info.Visible = false; }

            // Anything but "K" selects pierwsza and anything but "Z" selects konsultacja, so one
            // button of each pair is always checked.
            if (akt_wiz.typ == "K") { rb_K.Checked = true; }
            else { rb_P.Checked = true; }
            if (akt_wiz.rodzaj == "Z") { rb_ZB.Checked = true; }
            else { rb_KS.Checked = true; }

            ch_tw.Checked = (akt_wiz.telewizyta == "T");
        }

        /// <summary>
        /// Rounds the minute to a multiple of 5 by its units digit: 0-2 go down to 0, 3-6 go to 5,
        /// and 7-9 go up to the next ten. For example 43 becomes 45, 22 becomes 20, and 58 becomes
        /// 00 of the next hour. The link then hides itself.
        /// </summary>
        private void lb_round_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string em = akt_mn.ToString("00");
            int mn = Convert.ToInt16(em.Substring(0, 1));
            int dc = Convert.ToInt16(em.Substring(1, 1));
            if (dc < 3) {dc = 0;}
            else if (dc < 7) {dc = 5;}
            else { dc = 0; mn++; }
            // A tens digit of 6 would mean 60 minutes, so it rolls over into the next hour.
            if (mn > 5) { mn = 0; akt_hr++; }
            // Joins the two digits again, e.g. tens 4 and units 5 give 45.
            akt_mn = Convert.ToInt16(mn.ToString("0") + dc.ToString("0"));
            lb_godzina.Text = akt_hr.ToString("00") + ":" + akt_mn.ToString("00");
            lb_round.Visible = false;
        }

        private void form_wizyta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the form without saving; the form gets the key first because
            // KeyPreview is on.
            if (e.KeyChar == (char)27) { Close(); }
        }

        /// <summary>
        /// Runs on every edit of the PESEL field: colours it by cv_proc.ok_pesel, derives a birth
        /// date from its leading digits and, for a valid 11-character value, searches for the
        /// patient.
        /// </summary>
        private void tb_pesel_TextChanged(object sender, EventArgs e)
        {
            bool peok = cv_proc.ok_pesel(tb_pesel.Text);
            tb_pesel.BackColor = (peok) ? System.Drawing.Color.White : System.Drawing.Color.Red;
            // Padding to 6 lets the three two-digit Substring calls work on short input; a pair
            // that cannot be parsed stays 0.
            string pl = tb_pesel.Text.Trim().PadRight(6);
            if (pl.Trim().Length > 1)
            {
                int rk=0, mc=0, dz=0;
                try {rk=Convert.ToInt16(pl.Substring(0, 2));} catch{}
                try {mc=Convert.ToInt16(pl.Substring(2, 2));} catch{}
                try {dz=Convert.ToInt16(pl.Substring(4, 2));} catch{}
                string d_ur = "";
                // A month above 12 marks a year in the 2000s, with 20 added to the month; e.g.
                // leading digits 0,5,2,3,1,4 give year 2005, month 03, day 14. Parts that are 0
                // are left out, so two digits give only the year.
                if (rk > 0) { rk=((mc > 12) ? 2000 : 1900)+rk; d_ur += rk.ToString("0000"); }
                if (mc > 0) { 
                    mc = (mc > 12) ? mc - 20 : mc;
                    d_ur += "-"+mc.ToString("00"); 
                }
                if (dz > 0) { d_ur += "-" + dz.ToString("00"); }
                tb_data_ur.Text = d_ur;
            }
            // The automatic search needs exactly 11 characters, a valid check and not_pes false;
            // it runs without the message for empty criteria.
            if ((pl.Length == 11 & peok) && !not_pes) { pcj_seek(false); }
        }

        /// <summary>
        /// Manual search, which shows the message when there are no criteria.
        /// </summary>
        private void lb_seek_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            not_pes = true;
            pcj_seek(true);
            not_pes = false;
        }

        /// <summary>
        /// Searches CV_PACJENT by the patient fields and shows the matches in grid1 in place of the
        /// notes and history panel, or hides the grid when nothing matches. mes decides whether
        /// empty criteria produce a message.
        /// </summary>
        private void pcj_seek(bool mes)
        {
            string tx1 = tb_pesel.Text.Trim();
            string tx2 = tb_imie.Text.Trim();
            string tx3 = tb_nazwisko.Text.Trim();
            string tx4 = tb_telefon.Text.Trim();
            string tx5 = tb_email.Text.Trim();
            string tx6 = tb_kodp.Text.Trim();
            string tx7 = tb_miasto.Text.Trim();
            string tx8 = tb_adres.Text.Trim();
            string tx9 = tb_data_ur.Text.Trim();
            // Only PESEL, surname, phone, city and address filter the query; at least one must be
            // non-empty, or the method returns before touching the database.
            if (
                (tx1.Length == 0) &&
                (tx3.Length == 0) &&
                (tx4.Length == 0) &&
                (tx7.Length == 0) &&
                (tx8.Length == 0)
                )
            {
                if (mes) { MessageBox.Show("Musisz wpisać cokolwiek, najlepiej PESEL...", "Nic z tego...",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);}
                return;
            }
            string s1 = "SELECT * FROM CV_PACJENT ";
            s1 += "WHERE ";
            bool ak = false;
            // Each present criterion adds a condition, joined with AND after the first; ak records
            // whether one is already in the WHERE clause.
            if (tx1.Length > 0) { s1= s1+"pesel LIKE @pesel "; ak = true; }
            if (tx3.Length > 0) { s1 = s1 +((ak) ? "AND " : "") +"nazwisko LIKE @nazwisko "; ak = true; }
            if (tx4.Length > 0) { s1 = s1 + ((ak) ? "AND " : "") + "komorka LIKE @komorka "; ak = true; }
            if (tx7.Length > 0) { s1 = s1 + ((ak) ? "AND " : "") + "miasto LIKE @miasto "; ak = true; }
            if (tx8.Length > 0) { s1 = s1 + ((ak) ? "AND " : "") + "adres LIKE @adres "; ak = true; }
            // A fresh table with the extra pelny_adres column; Fill adds the query's own columns
            // next to it.
            tb_pac = new DataTable();
            tb_pac.Columns.Add("pelny_adres", typeof(string));
            // An open failure is ignored; the table then has no rows and the grid is hidden below.
            try { sc.Open(); } catch { }

            if (sc.State == ConnectionState.Open)
            {
                MySqlDataAdapter ada = new MySqlDataAdapter(s1, sc);
                // PESEL and phone match as prefixes, while surname, city and address match
                // anywhere in the value, e.g. the surname text "ski" finds every surname
                // containing it.
                ada.SelectCommand.Parameters.AddWithValue("@pesel", tx1 + "%");
                ada.SelectCommand.Parameters.AddWithValue("@nazwisko", "%" + tx3 + "%");
                ada.SelectCommand.Parameters.AddWithValue("@komorka", tx4 + "%");
                ada.SelectCommand.Parameters.AddWithValue("@miasto", "%" + tx7 + "%");
                ada.SelectCommand.Parameters.AddWithValue("@adres", "%" + tx8 + "%");
                ada.Fill(tb_pac);
            }
            sc.Close();
            for (int u = 0; u < tb_pac.Rows.Count; u++)
            {
                DataRow dr = tb_pac.Rows[u];
                // Display address: postal code, city and street joined by spaces.
                dr["pelny_adres"] = dr["kod_poczt"].ToString() + " " + dr["miasto"].ToString() + " " + dr["adres"].ToString();

            }
            if (tb_pac.Rows.Count > 0)
            {
                this.spc_main.Panel2Collapsed = true;
                this.spc_main.Panel1Collapsed = false;   // Mono: zwinięcie Panel2 nie pokazuje Panel1
            
                this.grid1.Dock = DockStyle.Fill;
                // The parameter row's fullrow value TAK selects whole rows; any other value
                // selects single cells.
                this.grid1.SelectionMode = (rek_par1["fullrow"].ToString() == "TAK") ?
                    DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
                this.grid1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                this.grid1.RowTemplate.Height = 18;
                this.grid1.AllowUserToAddRows = false;
                this.grid1.ReadOnly = true;
                this.grid1.RowHeadersVisible = false;
                this.grid1.AllowUserToResizeRows = false;
                cv_proc.kolumny(this.grid1, tb_pac);
                this.grid1.DataSource = tb_pac;

                this.grid1.AutoGenerateColumns = false;
                // Every column is hidden first, and only the columns set below are shown, in the
                // DisplayIndex order given to each.
                for (int i = 0; i < this.grid1.ColumnCount; i++) { this.grid1.Columns[i].Visible = false; }
                DataGridViewColumn COLUMN = this.grid1.Columns["kod"];
                COLUMN.DisplayIndex = 0;
                COLUMN.HeaderText = "Kod";
                COLUMN.Width = 45;
                COLUMN.Visible = true;
                COLUMN.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                COLUMN = this.grid1.Columns["pesel"];
                COLUMN.DisplayIndex = 1;
                COLUMN.HeaderText = "PESEL";
                COLUMN.Width = 80;
                COLUMN.Visible = true;
                COLUMN.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                COLUMN = this.grid1.Columns["imie"];
                COLUMN.DisplayIndex = 2;
                COLUMN.HeaderText = "Imię";
                COLUMN.Width = 100;
                COLUMN.Visible = true;

                COLUMN = this.grid1.Columns["nazwisko"];
                COLUMN.DisplayIndex = 3;
                COLUMN.HeaderText = "Nazwisko";
                COLUMN.Width = 200;
                COLUMN.Visible = true;

                COLUMN = this.grid1.Columns["komorka"];
                COLUMN.DisplayIndex = 5;
                COLUMN.HeaderText = "Telefon";
                COLUMN.Width = 100;
                COLUMN.Visible = true;

                COLUMN = this.grid1.Columns["email"];
                COLUMN.DisplayIndex = 6;
                COLUMN.HeaderText = "Adres email";
                COLUMN.Width = 100;
                COLUMN.Visible = true;

                COLUMN = this.grid1.Columns["pelny_adres"];
                COLUMN.DisplayIndex = 7;
                COLUMN.HeaderText = "Dane adresowe";
                COLUMN.Width = 300;
                COLUMN.Visible = true;

                COLUMN = this.grid1.Columns["kod_poczt"];
                COLUMN.DisplayIndex = 8;
                COLUMN.HeaderText = "Kod_p";
                COLUMN.Width = 60;
                COLUMN.Visible = true;

                COLUMN = this.grid1.Columns["miasto"];
                COLUMN.DisplayIndex = 9;
                COLUMN.HeaderText = "Miasto";
                COLUMN.Width = 150;
                COLUMN.Visible = true;

                COLUMN = this.grid1.Columns["adres"];
                COLUMN.DisplayIndex = 10;
                COLUMN.HeaderText = "Adres";
                COLUMN.Width = 150;
                COLUMN.Visible = true;
            }
            else
            {
                // No match: unbind the grid and show the notes and history panel again.
                grid1.DataSource = null;
                this.spc_main.Panel1Collapsed = true;
                this.spc_main.Panel2Collapsed = false;   // Mono: zwinięcie Panel1 nie pokazuje Panel2
            }
        }

        /// <summary>
        /// Empties the main patient fields and lb_kod, which hides bt_doks; consents, the two other
        /// persons and the note tabs keep their contents.
        /// </summary>
        private void lb_clear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty PESEL gives its TextChanged handler no digits to parse and starts no
            // search.
            tb_pesel.Text = "";
            tb_imie.Text = "";
            tb_nazwisko.Text = "";
            tb_telefon.Text = "";
            tb_email.Text = "";
            tb_kodp.Text = "";
            tb_miasto.Text = "";
            tb_adres.Text = "";
            tb_data_ur.Text = "";
            // wyczyszczony formularz to nowy pacjent - zapis nie nadpisze poprzedniego
            ret_pac = new CV_pacjent();
            lb_kod.Text = "---";
        }

        /// <summary>
        /// Fires when a grid row becomes current and makes that row the chosen patient: it builds a
        /// new ret_pac and fills every patient control from the row's cells.
        /// </summary>
        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int ri = e.RowIndex;
            // A negative index gives no data row, so there is nothing to take.
            if (ri < 0) { return; }
            DataGridViewRow dr = grid1.Rows[ri];
            ret_pac = new CV_pacjent();
            // ktr_id is the key that the UPDATE in bt_save_Click uses; if it cannot be converted,
            // the assignment is skipped.
            try { ret_pac.id = Convert.ToInt64(dr.Cells["ktr_id"].Value); } catch { }
            ret_pac.kod = Convert.ToInt32(dr.Cells["kod"].Value);
            lb_kod.Text = ret_pac.kod.ToString();
            ret_pac.imie = dr.Cells["imie"].Value.ToString();
            ret_pac.nazwisko = dr.Cells["nazwisko"].Value.ToString();
            ret_pac.pesel = dr.Cells["pesel"].Value.ToString();
            // The same fixed day that CV_wizyta uses as its default, kept when data_ur cannot be
            // converted.
            ret_pac.data_ur = new DateTime(1410, 7, 15);
            try { ret_pac.data_ur = Convert.ToDateTime(dr.Cells["data_ur"].Value); } catch { }
            ret_pac.komorka = dr.Cells["komorka"].Value.ToString();
            ret_pac.email = dr.Cells["email"].Value.ToString();
            ret_pac.kod_poczt = dr.Cells["kod_poczt"].Value.ToString();
            ret_pac.miasto = dr.Cells["miasto"].Value.ToString();
            ret_pac.adres = dr.Cells["adres"].Value.ToString();
            tb_imie.Text = ret_pac.imie;
            tb_nazwisko.Text = ret_pac.nazwisko;
            // not_pes keeps this PESEL write from starting another search while rows are being
            // browsed.
            not_pes = true;
            tb_pesel.Text = ret_pac.pesel;
            not_pes = false;
            tb_data_ur.Text = ret_pac.data_ur.ToShortDateString();
            tb_telefon.Text = ret_pac.komorka;
            tb_email.Text = ret_pac.email;
            tb_kodp.Text = ret_pac.kod_poczt;
            tb_miasto.Text = ret_pac.miasto;
            tb_adres.Text = ret_pac.adres;
            // zgody, osoby 2 i 3, leki, uczulenia, inne i info też do formularza - zapis bierze wszystko z formularza
            ch_A.Checked = dr.Cells["zgoda_A"].Value.ToString() == "T";
            ch_B.Checked = dr.Cells["zgoda_B"].Value.ToString() == "T";
            ch_C.Checked = dr.Cells["zgoda_C"].Value.ToString() == "T";
            ch_T.Checked = dr.Cells["zgoda_T"].Value.ToString() == "T";
            ch_S.Checked = dr.Cells["zgoda_S"].Value.ToString() == "T";
            ch_E.Checked = dr.Cells["zgoda_E"].Value.ToString() == "T";
            ch_P.Checked = dr.Cells["zgoda_P"].Value.ToString() == "T";
            ch_Z1.Checked = dr.Cells["zgoda_Z1"].Value.ToString() == "T";
            ch_Z2.Checked = dr.Cells["zgoda_Z2"].Value.ToString() == "T";
            tb_pesel2.Text = dr.Cells["pesel2"].Value.ToString();
            tb_imie2.Text = dr.Cells["imie2"].Value.ToString();
            tb_nazwisko2.Text = dr.Cells["nazwisko2"].Value.ToString();
            tb_telefon2.Text = dr.Cells["komorka2"].Value.ToString();
            tb_email2.Text = dr.Cells["email2"].Value.ToString();
            tb_pesel3.Text = dr.Cells["pesel3"].Value.ToString();
            tb_imie3.Text = dr.Cells["imie3"].Value.ToString();
            tb_nazwisko3.Text = dr.Cells["nazwisko3"].Value.ToString();
            tb_telefon3.Text = dr.Cells["komorka3"].Value.ToString();
            tb_email3.Text = dr.Cells["email3"].Value.ToString();
            rt_leki.Text = dr.Cells["leki"].Value.ToString();
            rt_ucz.Text = dr.Cells["uczulenia"].Value.ToString();
            rt_inne.Text = dr.Cells["inne"].Value.ToString();
            rt_info.Text = dr.Cells["info"].Value.ToString();
            // The same object as ret_pac, so what saving later sets on ret_pac also reaches the
            // visit.
            akt_wiz.pacjent = ret_pac;
            // Offers the link that closes the grid once a row is chosen.
            lb_conf.Visible = true;
        }

        /// <summary>
        /// Hides the search grid and brings back the notes and history panel; grid1_RowEnter has
        /// already taken the chosen patient.
        /// </summary>
        private void lb_conf_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            spc_main.Panel1Collapsed = true;
            spc_main.Panel2Collapsed = false;   // Mono: zwinięcie Panel1 nie pokazuje Panel2
            lb_conf.Visible = false;
        }

        /// <summary>
        /// Binds 32 fields of ret_pac as parameters; the UPDATE and the INSERT in bt_save_Click
        /// both use all of these names, so a field added to either statement needs its parameter
        /// here. data_ur goes in as text in the current culture's short date format.
        /// </summary>
        private void pac_params(MySqlCommand cc)
        {
            cc.Parameters.AddWithValue("@pesel", ret_pac.pesel);
            cc.Parameters.AddWithValue("@imie", ret_pac.imie);
            cc.Parameters.AddWithValue("@nazwisko", ret_pac.nazwisko);
            cc.Parameters.AddWithValue("@komorka", ret_pac.komorka);
            cc.Parameters.AddWithValue("@email", ret_pac.email);
            cc.Parameters.AddWithValue("@kod_poczt", ret_pac.kod_poczt);
            cc.Parameters.AddWithValue("@miasto", ret_pac.miasto);
            cc.Parameters.AddWithValue("@adres", ret_pac.adres);
            cc.Parameters.AddWithValue("@zgoda_A", ret_pac.zgoda_A);
            cc.Parameters.AddWithValue("@zgoda_B", ret_pac.zgoda_B);
            cc.Parameters.AddWithValue("@zgoda_C", ret_pac.zgoda_C);
            cc.Parameters.AddWithValue("@zgoda_T", ret_pac.zgoda_T);
            cc.Parameters.AddWithValue("@zgoda_S", ret_pac.zgoda_S);
            cc.Parameters.AddWithValue("@zgoda_E", ret_pac.zgoda_E);
            cc.Parameters.AddWithValue("@zgoda_P", ret_pac.zgoda_P);
            cc.Parameters.AddWithValue("@zgoda_Z1", ret_pac.zgoda_Z1);
            cc.Parameters.AddWithValue("@zgoda_Z2", ret_pac.zgoda_Z2);
            cc.Parameters.AddWithValue("@data_ur", ret_pac.data_ur.ToShortDateString());
            cc.Parameters.AddWithValue("@pesel2", ret_pac.pesel2);
            cc.Parameters.AddWithValue("@imie2", ret_pac.imie2);
            cc.Parameters.AddWithValue("@nazwisko2", ret_pac.nazwisko2);
            cc.Parameters.AddWithValue("@komorka2", ret_pac.komorka2);
            cc.Parameters.AddWithValue("@email2", ret_pac.email2);
            cc.Parameters.AddWithValue("@pesel3", ret_pac.pesel3);
            cc.Parameters.AddWithValue("@imie3", ret_pac.imie3);
            cc.Parameters.AddWithValue("@nazwisko3", ret_pac.nazwisko3);
            cc.Parameters.AddWithValue("@komorka3", ret_pac.komorka3);
            cc.Parameters.AddWithValue("@email3", ret_pac.email3);
            cc.Parameters.AddWithValue("@leki", ret_pac.leki);
            cc.Parameters.AddWithValue("@uczulenia", ret_pac.uczulenia);
            cc.Parameters.AddWithValue("@inne", ret_pac.inne);
            cc.Parameters.AddWithValue("@info", ret_pac.info);
        }

        /// <summary>
        /// Saves or creates the patient, then saves or creates the visit, then offers the consent
        /// printout and closes the form; without a database connection it says so and stays open.
        /// </summary>
        private void bt_save_Click(object sender, EventArgs e)
        {
            // Each text field is trimmed, and apostrophes become backticks and backslashes become
            // slashes before it is stored.
            ret_pac.pesel = tb_pesel.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.imie = tb_imie.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.nazwisko = tb_nazwisko.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.komorka = tb_telefon.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.email = tb_email.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.kod_poczt = tb_kodp.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.miasto = tb_miasto.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.adres = tb_adres.Text.Trim().Replace("'", "`").Replace("\\", "/");
            // A birth date that cannot be read falls back to the fixed day given here.
            string ds = tb_data_ur.Text.Trim(); DateTime dd = new DateTime(1899, 12, 31);
            try { dd = Convert.ToDateTime(ds); } catch { }
            ret_pac.data_ur = dd;

            // Checked gives "T", unchecked gives "N", and an indeterminate box gives an empty
            // string.
            string zga = (ch_A.Checked) ? "T" : (ch_A.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_A = zga;
            string zgb = (ch_B.Checked) ? "T" : (ch_B.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_B = zgb;
            string zgc = (ch_C.Checked) ? "T" : (ch_C.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_C = zgc;

            string zga1 = (ch_T.Checked) ? "T" : (ch_T.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_T = zga1;
            string zga2 = (ch_S.Checked) ? "T" : (ch_S.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_S = zga2;
            string zga3 = (ch_E.Checked) ? "T" : (ch_E.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_E = zga3;
            string zga4 = (ch_P.Checked) ? "T" : (ch_P.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_P = zga4;

            string zgad1 = (ch_Z1.Checked) ? "T" : (ch_Z1.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_Z1 = zgad1;
            string zgad2 = (ch_Z2.Checked) ? "T" : (ch_Z2.CheckState == CheckState.Unchecked) ? "N" : "";
            ret_pac.zgoda_Z2 = zgad2;

            ret_pac.pesel2 = tb_pesel2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.imie2 = tb_imie2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.nazwisko2 = tb_nazwisko2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.komorka2 = tb_telefon2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.email2 = tb_email2.Text.Trim().Replace("'", "`").Replace("\\", "/");

            ret_pac.pesel3 = tb_pesel3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.imie3 = tb_imie3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.nazwisko3 = tb_nazwisko3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.komorka3 = tb_telefon3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.email3 = tb_email3.Text.Trim().Replace("'", "`").Replace("\\", "/");

            ret_pac.leki = rt_leki.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.uczulenia = rt_ucz.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.inne = rt_inne.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.info = rt_info.Text.Trim().Replace("'", "`").Replace("\\", "/");

            string ss;
            MySqlCommand cc;

            // An open failure is swallowed; the state check below decides, and without a
            // connection nothing is written.
            try { sc.Open(); } catch { }
            if (sc.State == ConnectionState.Open)
            { 
                // A patient with a known ktr_id is updated in place, with the key appended as a
                // number.
                if (ret_pac.id>0)
                {
                    ss = "UPDATE CV_PACJENT SET ";
                    ss += "pesel=@pesel, ";
                    ss += "imie=@imie, ";
                    ss += "nazwisko=@nazwisko, ";
                    ss += "komorka=@komorka, ";
                    ss += "email=@email, ";
                    ss += "kod_poczt=@kod_poczt, ";
                    ss += "miasto=@miasto, ";
                    ss += "adres=@adres, ";
 
                    ss += "zgoda_T=@zgoda_T, ";
                    ss += "zgoda_S=@zgoda_S, ";
                    ss += "zgoda_E=@zgoda_E, ";
                    ss += "zgoda_P=@zgoda_P, ";
                    ss += "zgoda_A=@zgoda_A, ";
                    ss += "zgoda_B=@zgoda_B, ";
                    ss += "zgoda_C=@zgoda_C, ";
                    ss += "zgoda_Z1=@zgoda_Z1, ";
                    ss += "zgoda_Z2=@zgoda_Z2, ";

                    ss += "data_ur=@data_ur, ";

                    ss += "pesel2=@pesel2, ";
                    ss += "imie2=@imie2, ";
                    ss += "nazwisko2=@nazwisko2, ";
                    ss += "komorka2=@komorka2, ";
                    ss += "email2=@email2, ";

                    ss += "pesel3=@pesel3, ";
                    ss += "imie3=@imie3, ";
                    ss += "nazwisko3=@nazwisko3, ";
                    ss += "komorka3=@komorka3, ";
                    ss += "email3=@email3, ";

                    ss += "leki=@leki, ";
                    ss += "uczulenia=@uczulenia, ";
                    ss += "inne=@inne, ";
                    ss += "info=@info ";

                    ss += "WHERE ktr_id=" + ret_pac.id.ToString();

                    cc = new MySqlCommand(ss, sc);
                    pac_params(cc);
                    // A failed statement shows its SQL text, and saving goes on with the visit.
                    try { cc.ExecuteNonQuery();} catch { MessageBox.Show(ss); }
                }
                else
                {
                    // The new kod is the highest kod plus 1; on an empty table MAX gives NULL and
                    // the first patient gets kod 1.
                    ss = "SELECT MAX(kod) + 1 AS wolny FROM CV_PACJENT ";
                    cc = new MySqlCommand(ss, sc);
                    int kdp = -1;
                    // kdp stays -1 if the query fails; then no patient is inserted and the visit
                    // below uses the kod ret_pac already holds.
                    try { object wk = cc.ExecuteScalar(); kdp = (wk is DBNull) ? 1 : Convert.ToInt32(wk); } catch { }
                    if (kdp>0)
                    {
                        ss = "INSERT INTO CV_PACJENT (kod, imie, nazwisko, pesel, " +
                            "kod_poczt, miasto, adres, data_ur, komorka, email, " +
                            "zgoda_A, zgoda_B, zgoda_C, zgoda_T, zgoda_S, zgoda_E, zgoda_P, zgoda_Z1, zgoda_Z2, " +
                            "imie2, nazwisko2, pesel2, komorka2, email2, "+
                            "imie3, nazwisko3, pesel3, komorka3, email3, "+
                            "leki, uczulenia, inne, info"+
                            ") " +
                            "VALUES (" + kdp.ToString() + ", @imie, @nazwisko, @pesel, " +
                            "@kod_poczt, @miasto, @adres, @data_ur, " +
                            "@komorka, @email, " +
                            "@zgoda_A, @zgoda_B, @zgoda_C, @zgoda_T, @zgoda_S, @zgoda_E, @zgoda_P, @zgoda_Z1, @zgoda_Z2, " +
                            "@imie2, @nazwisko2, @pesel2, " +
                            "@komorka2, @email2, " +
                            "@imie3, @nazwisko3, @pesel3, " +
                            "@komorka3, @email3, " +
                            "@leki, @uczulenia, @inne, @info" +
                            ")";
                        cc = new MySqlCommand(ss, sc);
                        pac_params(cc);
                        try 
                        { 
                            cc.ExecuteNonQuery();
                            // kod and the generated id are set only after the INSERT succeeds, so
                            // the visit row refers to the new patient.
                            ret_pac.kod = kdp;
                            ret_pac.id = cc.LastInsertedId;
                        } 
                        catch { MessageBox.Show(ss); }
                    }
                }

                // The station defaults to 1; the checked button's position plus 1 replaces it.
                akt_wiz.stanowisko = 1;
                for (int i=0; i<rb_colors.Length; i++) { if (rb_colors[i].Checked) {akt_wiz.stanowisko = i + 1; } }

                // Unlike the patient fields, the description is not trimmed; it is bound as @opis.
                string op = rt_opis.Text.Replace("'", "`").Replace("\\", "/");
                akt_wiz.opis = op;
                // The start is the visit day with the form's hour and minute, possibly rounded;
                // e.g. 09:40 with a length of 45 ends at 10:25.
                DateTime dw1 = new DateTime(akt_wiz.data_od.Year, akt_wiz.data_od.Month, akt_wiz.data_od.Day, akt_hr, akt_mn, 0);
                int dure = 15;
                // A length that is not a whole number falls back to 15 minutes.
                try { dure = Convert.ToInt32(tb_czas.Text); } catch { }
                DateTime dw2 = dw1.AddMinutes(dure);
                // typ P/K, rodzaj Z/K and telewizyta T/N follow the form's buttons, and init reads
                // the same letters back.
                akt_wiz.typ = (rb_P.Checked) ? "P" : "K";
                akt_wiz.rodzaj = (rb_ZB.Checked) ? "Z" : "K";
                akt_wiz.telewizyta = (ch_tw.Checked) ? "T" : "N";
                // An entry that already has a guid is updated by graf_id; the times go in as
                // DateTime.ToString text, so their format follows the current culture.
                if (akt_wiz.guid.Length > 0)
                {
                    ss = "UPDATE CV_GRAFIK SET ";
                    ss += "data_start='" + dw1.ToString() + "', ";
                    ss += "data_stop='" + dw2.ToString() + "', ";
                    ss += "opis=@opis, ";
                    ss += "pacjent=" + ret_pac.kod.ToString() + ", ";
                    ss += "pracownik=" + akt_wiz.pracownik.ToString() + ", ";
                    ss += "typ='" + akt_wiz.typ + "', ";
                    ss += "rodzaj='" + akt_wiz.rodzaj + "', ";
                    ss += "telewizyta='" + akt_wiz.telewizyta + "', ";
                    ss += "stanowisko=" + akt_wiz.stanowisko.ToString() + " ";
                    ss += "WHERE graf_id=" + akt_wiz.graf_id.ToString();
                }
                else
                {
                    // A new entry gets a fresh guid and the current time and user as registration
                    // data; the guid stays in akt_wiz for the caller.
                    akt_wiz.guid = Guid.NewGuid().ToString();
                    DateTime dt = System.DateTime.Now;
                    ss = "INSERT INTO CV_GRAFIK (pacjent, pracownik, stanowisko, " +
                        "data_start, data_stop, opis, guid, " +
                        "time_rej, prac_rej, typ, rodzaj, telewizyta) VALUES " +
                        "(" + ret_pac.kod.ToString() + ", " + akt_wiz.pracownik.ToString() + ", " + akt_wiz.stanowisko.ToString() + ", "+
                        "'" + dw1.ToString() + "', '" + dw2.ToString() + "', @opis, '" + akt_wiz.guid + "', " +
                        "'" + dt.ToString() + "', " + akt_user.kod.ToString() + ", '" + akt_wiz.typ + "', '" + akt_wiz.rodzaj + "', '" + akt_wiz.telewizyta + "')";
                }
                cc = new MySqlCommand(ss, sc);
                cc.Parameters.AddWithValue("@opis", akt_wiz.opis);
                try { cc.ExecuteNonQuery(); } catch { MessageBox.Show(ss); }
            }
            else { MessageBox.Show("Brak połączenia z bazą danych. Wizyta nie została zapisana.", "Nic z tego..."); return; }
            // Reached only with an open connection; the no-connection branch returns before this
            // point and leaves the form open for another try.
            sc.Close();
            sc.Dispose();
 
            // The consent printout is offered after every completed save and uses the patient just
            // written.
            DialogResult di = MessageBox.Show("Czy wydrukować formularz zgód na przetwarzanie danych?", 
                "Może warto?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (di == DialogResult.Yes)
            {
                cv_proc.dr_zgoda(cs, rek_par1, akt_user, ret_pac);
                 
            }

            Close();
        }

        /// <summary>
        /// Adds 5 minutes to the typed length; text that is not a whole number counts as 0, so an
        /// empty box becomes 5.
        /// </summary>
        private void lb_add_5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string cz = tb_czas.Text;
            int cr = 0;
            try { cr = Convert.ToInt32(cz); } catch { }
            cr = cr + 5;
            tb_czas.Text = cr.ToString();
        }

        /// <summary>
        /// Same as lb_add_5_LinkClicked, but with 10 minutes.
        /// </summary>
        private void lb_add_10_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string cz = tb_czas.Text;
            int cr = 0;
            try { cr = Convert.ToInt32(cz); } catch { }
            cr = cr + 10;
            tb_czas.Text = cr.ToString();
        }

        /// <summary>
        /// Same as lb_add_5_LinkClicked, but with 60 minutes; e.g. 15 becomes 75.
        /// </summary>
        private void lb_add_60_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string cz = tb_czas.Text;
            int cr = 0;
            try { cr = Convert.ToInt32(cz); } catch { }
            cr = cr + 60;
            tb_czas.Text = cr.ToString();
        }

        /// <summary>
        /// All six length buttons hand over to czas_set.
        /// </summary>
        private void rbt_1_CheckedChanged(object sender, EventArgs e)
        {
            czas_set();
        }

        private void rbt_2_CheckedChanged(object sender, EventArgs e)
        {
            czas_set();
        }

        private void rbt_3_CheckedChanged(object sender, EventArgs e)
        {
            czas_set();
        }

        private void rbt_4_CheckedChanged(object sender, EventArgs e)
        {
            czas_set();
        }

        private void rbt_5_CheckedChanged(object sender, EventArgs e)
        {
            czas_set();
        }

        private void rbt_6_CheckedChanged(object sender, EventArgs e)
        {
            czas_set();
        }

        /// <summary>
        /// Writes the minute value of whichever length button is checked. CheckedChanged also fires
        /// for the button being unchecked; the loop then just writes the value of the checked one
        /// again.
        /// </summary>
        private void czas_set()
        {
            for (int i=0; i<rb_minuty1.Length; i++)
            {
                if (rb_minuty1[i].Checked) { tb_czas.Text = rb_minuty2[i].ToString(); }
            }
        }

        /// <summary>
        /// Prints the consent form for the patient as the controls show it now, without saving:
        /// each consent becomes "T" or "N", and names and address are copied untrimmed into
        /// ret_pac, where bt_save_Click overwrites them later.
        /// </summary>
        private void lb_RODO_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ret_pac.zgoda_A = (ch_A.Checked) ? "T" : (!ch_A.Checked) ? "N" : "";
            ret_pac.zgoda_B = (ch_B.Checked) ? "T" : (!ch_B.Checked) ? "N" : "";
            ret_pac.zgoda_C = (ch_C.Checked) ? "T" : (!ch_C.Checked) ? "N" : "";
            ret_pac.zgoda_Z1 = (ch_Z1.Checked) ? "T" : (!ch_Z1.Checked) ? "N" : "";
            ret_pac.zgoda_Z2 = (ch_Z2.Checked) ? "T" : (!ch_Z2.Checked) ? "N" : "";
            ret_pac.zgoda_T = (ch_T.Checked) ? "T" : (!ch_T.Checked) ? "N" : "";
            ret_pac.zgoda_S = (ch_S.Checked) ? "T" : (!ch_S.Checked) ? "N" : "";
            ret_pac.zgoda_E = (ch_E.Checked) ? "T" : (!ch_E.Checked) ? "N" : "";
            ret_pac.zgoda_P = (ch_P.Checked) ? "T" : (!ch_P.Checked) ? "N" : "";
            ret_pac.imie = tb_imie.Text;
            ret_pac.nazwisko = tb_nazwisko.Text;
            ret_pac.pesel = tb_pesel.Text;
            ret_pac.kod_poczt = tb_kodp.Text;
            ret_pac.miasto = tb_miasto.Text;
            ret_pac.adres = tb_adres.Text;
            cv_proc.dr_zgoda(cs, rek_par1, akt_user, ret_pac);
        }

        private void ch_tw_CheckedChanged(object sender, EventArgs e)
        {
            // A ticked telewizyta box is drawn red, bold and 10 point; otherwise it is black,
            // regular and 9 point.
            if (ch_tw.Checked) 
            {
                ch_tw.ForeColor = System.Drawing.Color.Red;
                ch_tw.Font = new System.Drawing.Font("Aria", 10, System.Drawing.FontStyle.Bold);
            }
            else
            {
                ch_tw.ForeColor = System.Drawing.Color.Black;
                ch_tw.Font = new System.Drawing.Font("Aria", 9, System.Drawing.FontStyle.Regular);
            }
            
        }

        /// <summary>
        /// Shows bt_doks only while lb_kod holds a positive number; "---" fails to convert and
        /// counts as 0.
        /// </summary>
        private void lb_kod_TextChanged(object sender, EventArgs e)
        {
            int kdp=0;
            try { kdp = Convert.ToInt32(lb_kod.Text); } catch { }
            bt_doks.Visible = kdp>0 ? true : false;
        }

        /// <summary>
        /// Opens the patient's documents in form_doks as a modal dialog, passing PACJ as its first
        /// argument and the patient's kod, names and id packed into a CV_user.
        /// </summary>
        private void bt_doks_Click(object sender, EventArgs e)
        {
            CV_user cu = new CV_user();
            cu.kod = ret_pac.kod;
            cu.nazwisko = ret_pac.nazwisko;
            cu.imie = ret_pac.imie;
            // The long patient id is cast to int for CV_user.id.
            cu.id = (int)ret_pac.id;
            form_doks fd = new form_doks("PACJ", cu, cs, cs_dod, rek_par1, akt_user);
            fd.ShowDialog(this);
        }
    }
}

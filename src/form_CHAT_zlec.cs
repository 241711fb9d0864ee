/*
 * Shows, for one order number, a window that does not take focus: it holds the order and patient
 * details, a column of image thumbnails, and the order's chat thread read from MySQL. It also lets
 * the user post replies into CV_CHATS. The constructor calls init, which loads the header text and
 * then calls show_pics and ref_chats. After that, timer1 re-polls the chat thread and timer2
 * reloads the thumbnails. CV_MINE rows with status 'T' mark who holds the order. init (in "MAN"
 * mode), set_lubie and each send set this user's row to 'T'. FormClosing clears it, and ref_chats
 * closes the window when another matching worker holds the order and this user does not. The
 * shared connection sc is opened and closed around each use, and last_id and first carry the
 * polling state between refreshes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using System.Media;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace TALTAREL
{
    public partial class form_CHAT_zlec : Form
    {
        #region zmienne
        /// <summary>
        /// Connection string for the database holding orders, patients, chats and CV_MINE rows;
        /// cs_dod below is used only for the CV_IMG2 thumbnail and picture queries.
        /// </summary>
        string cs = "";
        string cs_dod = "";
        /// <summary>
        /// Status of the order read in init; when ile_ext is above zero, "K" picks an Aqua
        /// background and any other value picks Red.
        /// </summary>
        string tpz = "";
        /// <summary>
        /// Settings row; supplies temp_pth for temporary files and the ftp_* values used by
        /// send_to_android, and is also handed to test_bazy.set_color.
        /// </summary>
        private DataRow rek_par1;
        private CV_user akt_user;
        /// <summary>
        /// Order number shown in the title; 0 makes init load only the patient named by pzc instead
        /// of an order.
        /// </summary>
        int zlc;
        /// <summary>
        /// Patient code, first parsed from the form name, then replaced by the order's pacjent
        /// column; it is written as pacjent in every CV_CHATS insert and used in the clipboard
        /// code.
        /// </summary>
        int pzc;
        /// <summary>
        /// Thumbnails now in panel_pic, kept so show_pics can dispose their images before building
        /// a new set.
        /// </summary>
        List<PictureBox> lista_pcb = new List<PictureBox>();
        string os = "";
        string tos = "";
        string eos = "";
        /// <summary>
        /// Shared connection; init, set_lubie, send_to_android, the send handlers and FormClosing
        /// each open it and close it before returning, so the next user can open it again.
        /// </summary>
        private MySqlConnection sc;
        /// <summary>
        /// Highest chat_id loaded so far; ref_chats counts rows above it to decide whether the
        /// thread must be reloaded.
        /// </summary>
        long last_id = 0;
        static Color backC;
        /// <summary>
        /// Above zero, it forces the background to Aqua or Red in init, ref_chats and the MouseMove
        /// handler.
        /// </summary>
        int ile_ext = 0;
        /// <summary>
        /// WinForms timers raise Tick on the UI thread, so the handlers can touch controls
        /// directly; timer1 polls chats and timer2 reloads thumbnails.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timer2 = new System.Windows.Forms.Timer();

        /// <summary>
        /// True until the first ref_chats call ends; that call skips the count check and loads the
        /// whole thread.
        /// </summary>
        bool first = true;
        /// <summary>
        /// "MAN" makes init claim the order in CV_MINE and stops new messages from turning the
        /// background red.
        /// </summary>
        string tryb = "";
        private readonly object MyLock = new object();
        #endregion

        #region gesty
        /// <summary>
        /// The order of steps matters: the thread culture is set before any date is formatted, the
        /// native handle is created before ShowWindow, and init runs before the timers. x and y of
        /// -1 keep the default position, fn carries the patient code, and trb is the mode.
        /// </summary>
        public form_CHAT_zlec(string css, string css2, DataRow rkp, CV_user aku, int zl, int x, int y, string fn, string trb)
        {
            // Clones the culture because CurrentCulture may be read-only; after this, short dates
            // on this thread format as yyyy-MM-dd, which is the date part of the time strings
            // built in the send handlers.
            System.Globalization.CultureInfo newCulture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
            newCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            newCulture.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
            System.Threading.Thread.CurrentThread.CurrentCulture = newCulture;
            cs = css;
            cs_dod = css2;
            rek_par1 = rkp;
            akt_user = aku;
            zlc = zl;
            tryb = trb;

            InitializeComponent();

            test_bazy.set_color("CMV", this, rek_par1, 3);

            backC = this.BackColor;

            // The form keeps the full name, prefix included; only the local copy fn loses "XHAT_"
            // before pzc is parsed from it.
            this.Name = fn;
            if (fn.Contains("XHAT"))
            {
                fn = fn.Replace("XHAT_", "");
            }

            // Characters 6 to 11 of the stripped name are read as the patient code, so a name
            // whose positions 6–11 are "000045" gives pzc 45; shorter names give 0.
            if(fn.Length >= 12)
            {
                pzc = Convert.ToInt32(fn.Substring(6, 6));
            }
            else
            {
                pzc = 0;
            }

            this.Text = zl.ToString();
            // Either coordinate at -1 leaves the position chosen by the designer or the system.
            if (x > -1 && y > -1)
            {
                this.Left = x;
                this.Top = y;
            }

            rt_info.Dock = DockStyle.Fill;
            rt_old.Dock = DockStyle.Fill;

            // The claim, decline and clipboard buttons stay visible only for users whose lekarz
            // flag is "T".
            if (akt_user.lekarz != "T")
            {
                bt_yes.Visible = false;
                bt_no.Visible = false;
                bt_3.Visible = false;
            }

            // Reading Handle forces the native window to be created, so ShowWindow can show it
            // without activation before the form is shown normally.
            handle = this.Handle;

            // SW_SHOWNOACTIVATE displays the window without taking focus from the window the user
            // is working in.
            try { ShowWindow(handle, SW_SHOWNOACTIVATE); } catch { }  // Mono: ShowWindow z user32.dll nie istnieje

            init();
            if (IsDisposed) return;   // zlecenie przejął ktoś inny - okno zamknięte w ref_chats
            // The timers start only after init has loaded the thread, so their first tick finds
            // first false and does the cheap count check.
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = 16000; // 16 sek
            timer1.Enabled = true;
            timer1.Start();

            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Interval = 43000; // 43 sek
            timer2.Enabled = true;
            timer2.Start();
        }

        /// <summary>
        /// Loads the header text into rt_info, then thumbnails and chats. If sc fails to open, the
        /// database block is skipped but show_pics and ref_chats still run on their own
        /// connections.
        /// </summary>
        private void init()
        {
            string s = "";

            MySqlCommand cmd = null;

            sc = new MySqlConnection(cs);
            try { sc.Open(); } catch { }
            if (sc.State == ConnectionState.Open)
            {
                // In MAN mode this user claims the order with status 'T', inserting a row if none
                // exists; because lg starts at 0, a failed count leads to an INSERT.
                if (tryb == "MAN")
                {
                    s = "SELECT COUNT(*) FROM CV_MINE WHERE zlecenie=" + zlc.ToString() + " AND pracownik=" + akt_user.kod.ToString();
                    cmd = new MySqlCommand(s, sc);
                    int lg = 0;
                    try { lg = Convert.ToInt32(cmd.ExecuteScalar()); } catch { }
                    if (lg == 0)
                    {
                        s = "INSERT INTO CV_MINE (zlecenie, status, pracownik) VALUES (" + zlc.ToString() + ", 'T', " + akt_user.kod.ToString() + ")";
                    }
                    else
                    {
                        s = "UPDATE CV_MINE SET status='T' WHERE zlecenie=" + zlc.ToString() + " AND pracownik=" + akt_user.kod.ToString();
                    }
                    cmd = new MySqlCommand(s, sc);
                    cmd.ExecuteNonQuery();
                }

                MySqlDataReader rd = null;
                string ram_inf = "";
                if (zlc > 0)
                {
                    // Patient columns are aliased to the names the display code below reads, so
                    // the text layout is the same for both branches.
                    s = "SELECT tz.zlecenie, tz.status AS typ_zlec, tz.data_start AS data, tp.platnik AS nabywca, CONCAT(tp.imie,' ',tp.nazwisko) AS osoba, tp.komorka AS tel_osoba, tp.email AS em_osoba, ";
                    s += "tz.opis AS uwagi, tp.leki AS stan_opis, tp.uczulenia AS diagnoza, tp.info, ";
                    s += "tz.pacjent AS pozycja, tp.imie AS marka, tp.nazwisko AS model, tp.pesel AS wersja, tp.komorka AS nr_rej, tp.email AS nr_nadwoz, ";
                    s += "CONCAT(tk.nazwa_1,' ',tk.nazwa_2) AS ktr_opis, ";
                    s += "0 AS ile_ext ";    // pozycje CV_ZLEC_DET nie mają operacji zewnętrznych (ext_op)
                    s += "FROM CV_ZLECENIA tz ";
                    s += "LEFT JOIN CV_PACJENT tp ON tp.kod=tz.pacjent ";
                    s += "LEFT JOIN CV_FIRMY tk ON tk.kod=tp.platnik ";
                    s += "WHERE zlecenie=" + zlc.ToString();

                    cmd = new MySqlCommand(s, sc);

                    rd = cmd.ExecuteReader();
                    if (rd.Read())
                    {
                        tpz = rd["typ_zlec"].ToString();

                        // The order's pacjent column overrides the code parsed from the form name.
                        pzc = Convert.ToInt32(rd["pozycja"]);
                        ram_inf = "[" + pzc.ToString() + "] - " + rd["marka"].ToString() + " " + rd["model"].ToString() + " " + rd["wersja"].ToString() + Environment.NewLine;
                        ram_inf += rd["nr_rej"].ToString() + " " + rd["nr_nadwoz"].ToString() + Environment.NewLine;
                        ram_inf += "[" + rd["nabywca"].ToString() + "] " + rd["ktr_opis"].ToString() + Environment.NewLine + Environment.NewLine;
                        ram_inf += "UWAGI: " + Environment.NewLine;
                        ram_inf += rd["uwagi"].ToString() + Environment.NewLine + Environment.NewLine;
                        ram_inf += "STAN POJAZDU: " + Environment.NewLine;
                        ram_inf += rd["stan_opis"].ToString() + Environment.NewLine + Environment.NewLine;
                        ram_inf += "DIAGNOZA: " + Environment.NewLine;
                        ram_inf += rd["diagnoza"].ToString() + Environment.NewLine + Environment.NewLine;
                        ram_inf += "ZALECENIA: " + Environment.NewLine;
                        ram_inf += rd["info"].ToString() + Environment.NewLine + Environment.NewLine;

                        rt_info.Text = ram_inf;

                        try
                        {
                            pzc = Convert.ToInt32(rd["pozycja"]);
                        }
                        catch { }

                        //klient
                        os = rd["osoba"].ToString();
                        tos = rd["tel_osoba"].ToString();
                        eos = rd["em_osoba"].ToString();

                        try
                        {
                            ile_ext = Convert.ToInt32(rd["ile_ext"]);
                        }
                        catch { }
                    }
                }
                else
                {
                    // With no order, only the patient named by pzc is shown, and tpz is cleared.
                    s = "SELECT tp.kod AS pozycja, tp.imie AS marka, tp.nazwisko AS model, tp.pesel AS wersja, tp.komorka AS nr_rej, tp.email AS nr_nadwoz, tp.platnik AS wlasciciel, ";
                    s += "CONCAT(tk.nazwa_1,' ',tk.nazwa_2) AS ktr_opis ";
                    s += "FROM CV_PACJENT tp ";
                    s += "LEFT JOIN CV_FIRMY tk ON tk.kod=tp.platnik ";
                    s += "WHERE tp.kod=" + pzc.ToString();
                    cmd = new MySqlCommand(s, sc);

                    rd = cmd.ExecuteReader();
                    if (rd.Read())
                    {
                        tpz = "";
                        ram_inf = "[" + pzc.ToString() + "] - " + rd["marka"].ToString() + " " + rd["model"].ToString() + " " + rd["wersja"].ToString() + Environment.NewLine;
                        ram_inf += rd["nr_rej"].ToString() + " " + rd["nr_nadwoz"].ToString() + Environment.NewLine;
                        ram_inf += "[" + rd["wlasciciel"].ToString() + "] " + rd["ktr_opis"].ToString() + Environment.NewLine + Environment.NewLine;
                    }
                }
                // Assigned again outside both branches so rt_info ends empty when no row was read.
                rt_info.Text = ram_inf;

                rd.Close();
                rd.Dispose();
            }
            // Closed in every case so set_lubie and the send handlers can reopen the same
            // connection.
            sc.Close();

            // ref_chats runs with first still true, so it loads the full thread; if another holder
            // is found it closes and disposes the form, which the constructor detects through
            // IsDisposed.
            show_pics(zlc);

            ref_chats(zlc);

            // With the query above returning 0 AS ile_ext, this branch runs only if ile_ext held a
            // value above zero from elsewhere.
            if (ile_ext > 0)
            {
                this.BackColor = (tpz == "K" ? Color.Aqua : Color.Red);

            }
        }

        /// <summary>
        /// Rebuilds the thumbnail column for order zl from CV_IMG2 on the cs_dod connection; it
        /// runs from init, every 43 seconds, and after each send.
        /// </summary>
        private void show_pics(int zl)
        {
            // Old images and boxes are disposed before the panel is cleared, because
            // Controls.Clear only detaches them.
            foreach (PictureBox p in lista_pcb) { if (p.Image != null) p.Image.Dispose(); p.Dispose(); }
            lista_pcb.Clear();
            panel_pic.Controls.Clear();
            panel_pic.Visible = false;

            DataTable dt = new DataTable();
            string s = "SELECT cv_img_id, thumb, nazwa, prac_rej FROM CV_IMG2 WHERE zlecenie=" + zl.ToString();
            MySqlConnection mc = new MySqlConnection(cs_dod);

            // If the connection fails, dt stays empty and the panel is shown with no thumbnails.
            try { mc.Open(); } catch { }
            if (mc.State == ConnectionState.Open)
            {
                MySqlDataAdapter adapter = new MySqlDataAdapter(s, mc);
                adapter.Fill(dt);
            }
            mc.Close();

            int itop = 0;
            int ileft = 0;

            for (int n = 0; n < dt.Rows.Count; n++)
            {
                DataRow dr = dt.Rows[n];
                long cv_id = Convert.ToInt64(dr["cv_img_id"]);
                // The name is padded to 60 characters and characters 40–42 give the source;
                // anything but "MGZ" or "SRV", including a short name padded with spaces, becomes
                // "XXX".
                string skad_id = dr["nazwa"].ToString().PadRight(60).Substring(40, 3);
                if (skad_id != "MGZ" && skad_id != "SRV")
                {
                    skad_id = "XXX";
                }
                // 999999 remains when prac_rej is NULL or not a number.
                int pracownik = 999999;
                try
                {
                    pracownik = Convert.ToInt32(dr["prac_rej"]);
                }
                catch { }

                byte[] photoAray = null;
                // A NULL thumb makes the cast throw; the catch leaves photoAray null and the box
                // is added without an image.
                try
                {
                    photoAray = (byte[])dr["thumb"];
                }
                catch { }
                System.IO.MemoryStream ms0 = (photoAray != null ? new System.IO.MemoryStream(photoAray) : null);

                PictureBox pcb = new PictureBox();
                int mniej = 64;
                // Boxes are 64-pixel squares stacked with a 3-pixel gap, so the third thumbnail (n
                // = 2) sits at top 134.
                pcb.Top = itop + (mniej + 3) * n;
                pcb.Left = ileft;
                pcb.Height = mniej;
                pcb.Width = mniej;

                // Anchored right and top so the column keeps its distance from the panel's right
                // edge when it is resized.
                pcb.Anchor = AnchorStyles.Right | AnchorStyles.Top;

                if (photoAray != null)
                {
                    pcb.Image = Image.FromStream(ms0);
                }
                // The tag is 17 characters: for id 42, source "SRV" and worker 15 it reads
                // "00000042SRV000015", and the click handler takes the first 8 back as the id.
                pcb.Tag = cv_id.ToString("00000000") + skad_id + pracownik.ToString("000000");

                pcb.MouseClick += new MouseEventHandler(pcb_one_MouseClick);

                pcb.Visible = true;

                lista_pcb.Add(pcb);
                panel_pic.Controls.Add(pcb);
            }

            panel_pic.Visible = true; ;
        }

        /// <summary>
        /// Refreshes the chat thread for order zl. The first call always loads everything; later
        /// calls reload only when rows newer than last_id exist, then flag new messages by colour
        /// and bring the window forward.
        /// </summary>
        void ref_chats(int zl)
        {
            bool nie_ja = ask_lubie(zl, akt_user, "JA");
            bool ktos = ask_lubie(zl, akt_user, "KTOS");

            // The form closes only when this user does not hold the order and someone else does;
            // Close raises FormClosing, which clears this user's CV_MINE status.
            if(!nie_ja & ktos)
            {
                Close();
                this.Dispose();
                first = false;
                return;
            }

            MySqlConnection sc2 = new MySqlConnection(cs);
            MySqlCommand cmd = null;
            int z = 0;

            // After the first load, a count of rows above last_id decides whether to reload; a
            // failed count leaves z at 0 and skips the reload.
            if (!first)
            {
                try { sc2.Open(); } catch { }
                if (sc2.State == ConnectionState.Open)
                {
                    cmd = new MySqlCommand("SELECT COUNT(*) FROM CV_CHATS WHERE chat_id>" + last_id.ToString() + " AND zlecenie=" + zl.ToString() + " ", sc2);
                    try
                    {
                        z = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    catch { }

                    // The query yields 0 when a detail row exists and NULL otherwise, and
                    // Convert.ToInt32 maps NULL to 0, so ile_ext ends at 0 whenever this runs.
                    cmd = new MySqlCommand("SELECT 0 FROM CV_ZLEC_DET WHERE zlecenie=" + zl.ToString() + " LIMIT 1", sc2); // brak ext_op w CV_ZLEC_DET
                    try
                    {
                        ile_ext = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    catch { }
                }
                sc2.Close();
            }

            if (first || z > 0)
            {
                bool nowe = false;
                List<one_chat> lista_chat = new List<one_chat>();

                // The box's own colour and font are captured once so every appended fragment
                // matches the box defaults.
                Color bcm = rt_old.BackColor;
                Font fnm = rt_old.Font;
                try
                {
                    sc2.Open();
                }
                catch { }
                if (sc2.State == ConnectionState.Open)
                {
                    // Loads the whole thread in time_rej order; the two subqueries add sender and
                    // addressee names from CV_PRA.
                    cmd = new MySqlCommand
                    (
                        "SELECT tc.*, " +
                        "(SELECT CONCAT(imie,' ',nazwisko) FROM CV_PRA WHERE kod=tc.nadawca) AS prac_nad, " +
                        "(SELECT CONCAT(imie,' ',nazwisko) FROM CV_PRA WHERE kod=tc.adresat) AS prac_adr " +
                        "FROM CV_CHATS tc " +
                        "WHERE tc.zlecenie=" + zl.ToString() + " " +
                        "ORDER BY tc.time_rej ",
                        sc2
                    );

                    MySqlDataReader rd = cmd.ExecuteReader();
                    while (rd.Read())
                    {
                        DateTime tmr = Convert.ToDateTime(rd["time_rej"]);
                        DateTime tmc = DateTime.MinValue;
                        string zrodlo = rd["zrodlo"].ToString().Trim();
                        int zle = Convert.ToInt32(rd["zlecenie"]);

                        // A NULL time_rec makes the conversion throw, leaving MinValue.
                        try
                        {
                            tmc = Convert.ToDateTime(rd["time_rec"]);
                        }
                        catch { }

                        int chid = Convert.ToInt32(rd["chat_id"]);
                        // Any chat_id above last_id marks the load as containing new messages; on
                        // the first load every row qualifies.
                        if (chid > last_id)
                        {
                            last_id = chid;
                            nowe = true;
                        }

                        int baid = Convert.ToInt32(rd["base_id"]);
                        int reid = Convert.ToInt32(rd["rec_id"]);
                        int nad = Convert.ToInt32(rd["nadawca"]);
                        string grp = rd["grupa"].ToString();
                        int adr = Convert.ToInt32(rd["adresat"]);
                        string tresc = rd["tresc"].ToString().Trim();

                        string prac_nad = rd["prac_nad"].ToString();
                        string prac_adr = rd["prac_adr"].ToString();

                        one_chat tx0 = new one_chat();
                        tx0.zrodlo = zrodlo;
                        tx0.zlecenie = zle;
                        tx0.ext_op = ile_ext;
                        tx0.time_rej = tmr;
                        tx0.time_rec = tmc;
                        tx0.chat_id = chid;
                        tx0.base_id = baid;
                        tx0.rec_id = reid;
                        tx0.nadawca = nad;
                        tx0.nadawca_nazwa = prac_nad;
                        tx0.grupa = grp;
                        tx0.adresat = adr;
                        tx0.adresat_nazwa = prac_adr;
                        tx0.tresc = tresc;

                        lista_chat.Add(tx0);
                    }
                }
                sc2.Close();

                // The text is rebuilt from scratch each time; the box is hidden while the
                // fragments are appended and shown again once complete.
                rt_old.Text = "";
                rt_old.Visible = false;

                for(int n = 0; n < lista_chat.Count; n++)
                {
                    one_chat aa = lista_chat[n];

                    DateTime tmr = aa.time_rej;
                    int chid = aa.chat_id;
                    int baid = aa.base_id;
                    int reid = aa.rec_id;
                    int nad = aa.nadawca;
                    string grp = aa.grupa;
                    int adr = aa.adresat;
                    string tresc = aa.tresc;

                    string tresc2 = aa.tresc;

                    // Cuts off everything from the "Dotyczy zlecenia nr:" trailer onward.
                    if (tresc2.Contains("Dotyczy zlecenia nr:"))
                    {
                        tresc2 = tresc2.Substring(0, tresc2.IndexOf("Dotyczy zlecenia nr:"));
                    }

                    tresc2 = tresc2.Replace("ODPOWIEDŹ:", "");
                    // Removes the 16-character "ZLECENIE: nnnnnn" header written by the send
                    // handlers, then all line breaks. For example, "ZLECENIE: 000123\r\nODPOWIEDŹ:
                    // \r\nok" becomes " ok". "ZAMÓWIENIE:" is not removed, so MGZ messages keep
                    // that label.
                    if (tresc2.Contains("ZLECENIE: "))
                    {
                        tresc2 = tresc2.Remove(tresc2.IndexOf("ZLECENIE: "), 16);
                        tresc2 = tresc2.Replace(Environment.NewLine, string.Empty);
                        tresc2 = tresc2.Replace("\n", string.Empty);
                        tresc2 = tresc2.Replace("\r", string.Empty);
                        tresc2 = tresc2.Replace("\t", string.Empty);
                    }

                    string n1 = aa.nadawca_nazwa;
                    string n2 = aa.adresat_nazwa;

                    // Messages from today show only the time of day; older ones show "yyyy-MM-dd
                    // HH:mm".
                    string sr_chat = "...";
                    sr_chat = tmr.TimeOfDay.ToString();
                    if (tmr.Date != DateTime.Now.Date)
                    {
                        sr_chat = tmr.ToString("yyyy-MM-dd HH:mm");
                    }

                    // Each message is written as four fragments: a yellow time label, the sender
                    // number and name, the body and a separator line.
                    AppText(rt_old, Environment.NewLine + " " + sr_chat + " ", Color.Black, Color.Yellow, fnm);
                    AppText(rt_old, " [" + nad.ToString() + "] - " + n1 + Environment.NewLine, Color.Black, bcm, fnm);
                    // Body colour is DimGray for this user's own messages, Red for other senders
                    // with a positive code, and DarkBlue for sender 0 or below.
                    AppText(rt_old, Environment.NewLine + tresc2 + Environment.NewLine, nad == akt_user.kod ? Color.DimGray : (nad > 0 ? Color.Red : Color.DarkBlue), bcm, fnm);

                    AppText(rt_old, "----------------------------------------------------------------------", Color.Black, bcm, fnm);

                    try
                    {
                        rt_old.SelectionStart = rt_old.Text.Length;
                        rt_old.ScrollToCaret();
                    }
                    catch { }
                }

                rt_old.Visible = true;

                // New messages turn the background red unless in MAN mode; toggling TopMost raises
                // the window above others without activating it.
                if (nowe)
                {
                    if(tryb != "MAN") this.BackColor = Color.Red;

                    // Hard restack to foreground without activating
                    this.TopMost = true;
                    this.TopMost = false;

                    try { ShowWindow(handle, SW_SHOWNOACTIVATE); } catch { }  // Mono: ShowWindow z user32.dll nie istnieje
                }

            }
            // Applied after the new-message red so that, when ile_ext is above zero, the tpz
            // colour wins.
            if (ile_ext > 0)
            {
                this.BackColor = (tpz == "K" ? Color.Aqua : Color.Red);

            }
            // Cleared even when nothing was reloaded, so later calls use the incremental count.
            first = false;
        }

        /// <summary>
        /// With kto "JA", returns true only when this user's CV_MINE row for the order has status
        /// 'T'. Otherwise, returns true when another worker holds it with 'T'; a failed connection
        /// or query returns false.
        /// </summary>
        bool ask_lubie(int zl, CV_user aku, string kto)
        {
            MySqlConnection mcn = new MySqlConnection(cs);
            bool wynik = false;

            string s = "";
            MySqlCommand lcm = null;
            try
            {
                mcn.Open();
            }
            catch
            {
            }
            if (mcn.State == ConnectionState.Open)
            {
                if(kto == "JA")
                {
                    s = "SELECT status FROM CV_MINE WHERE zlecenie=" + zl.ToString() + " AND pracownik=" + akt_user.kod.ToString();
                    lcm = new MySqlCommand(s, mcn);
                    string z = "";
                    try
                    {
                        z = lcm.ExecuteScalar().ToString();
                    }
                    catch { }

                    if (z == "T")
                    {
                        wynik = true;
                    }
                }
                else
                {
                    // Takes the first matching holder other than this user and worker 0; a code
                    // above zero means the order is taken.
                    s = "SELECT IFNULL(tm.pracownik,0) AS pracownik, tp.lekarz, tp.recepcja ";
                    s += "FROM CV_MINE tm ";
                    s += "LEFT JOIN CV_PRA tp ON tp.kod=tm.pracownik ";
                    s += "WHERE tm.zlecenie=" + zl.ToString() + " AND tm.pracownik<>0 AND tm.pracownik<>" + akt_user.kod.ToString() + " AND tm.status='T' ";
                    // Doctors are displaced only by another doctor's claim; other users are
                    // displaced by any worker's claim.
                    if (akt_user.lekarz == "T")
                    {
                        s += "AND tp.lekarz='T' ";
                    }

                    s += "LIMIT 1";

                    lcm = new MySqlCommand(s, mcn);
                    int z = 0;
                    try
                    {
                        z = Convert.ToInt32(lcm.ExecuteScalar());
                    }
                    catch { }

                    if (z > 0)
                    {
                        wynik = true;
                    }
                }

            }
            try
            {
                mcn.Close();
            }
            catch { }

            return wynik;
        }

        /// <summary>
        /// Fetches the full picture for the clicked thumbnail and writes it to a temporary file. A
        /// left click opens the file with its associated program; any other button reports the
        /// note's source and worker.
        /// </summary>
        private void pcb_one_MouseClick(object sender, MouseEventArgs e)
        {
            // The tag is padded to 17 characters before the first 8 are read, so a shorter tag
            // still yields a substring.
            long cv_img = Convert.ToInt64(((PictureBox)sender).Tag.ToString().PadRight(17).Substring(0, 8));
            string plik_tmp = rek_par1["temp_pth"].ToString();

            string nazwa_pliku = "";
            byte[] photoAray = null;
            string ext_pliku = "";
            string cv_nazwa = "XXXXXX";
            string skad_id = "XXX";
            int pracownik = 999999;

            MySqlConnection mc = new MySqlConnection(cs_dod);
            try { mc.Open(); } catch { }
            if (mc.State == ConnectionState.Open)
            {
                string s = "SELECT file_ext, picture, nazwa, prac_rej FROM CV_IMG2 WHERE cv_img_id=" + cv_img.ToString();
                MySqlCommand cmd = new MySqlCommand(s, mc);
                MySqlDataReader rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    photoAray = (byte[])rd["picture"];
                    ext_pliku = (string)rd["file_ext"];
                    cv_nazwa = rd["nazwa"].ToString().PadRight(60);
                    skad_id = cv_nazwa.Substring(40, 3);
                    if (skad_id != "MGZ" && skad_id != "SRV")
                    {
                        skad_id = "XXX";
                    }
                    try
                    {
                        pracownik = Convert.ToInt32(rd["prac_rej"]);
                    }
                    catch { }

                    // File.Create truncates an existing file, so repeated clicks on one image
                    // overwrite the same tmp_<id> file.
                    nazwa_pliku = plik_tmp + @"\" + "tmp_" + cv_img.ToString() + "." + ext_pliku;
                    using (var fs = File.Create(nazwa_pliku))
                    {
                        fs.Write(photoAray, 0, photoAray.Length);
                    }
                }
                rd.Close();
                rd.Dispose();

            }
            mc.Close();
            mc.Dispose();

            if (e.Button == MouseButtons.Left)
            {
                if (nazwa_pliku.Length > 0)
                {
                    Process proc = new Process();
                    proc.StartInfo.FileName = nazwa_pliku;
                    proc.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    try
                    {
                        proc.Start();
                    }
                    catch
                    {
                        MessageBox.Show("Nie udało się uruchomić skojarzonego programu...");
                    }
                }
            }
            else
            {
                // When no row is read, cv_nazwa stays "XXXXXX", so the message shows source "XXX"
                // and worker 999999; names starting with "CV_IMG" show nothing.
                if (cv_nazwa.Substring(0, 6) != "CV_IMG")
                {
                    MessageBox.Show("Notatka dla: " + skad_id + ", pracownik: " + pracownik.ToString());
                }
            }

        }

        /// <summary>
        /// Closing raises FormClosing, which releases this user's claim on the order.
        /// </summary>
        private void bt_no_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt_yes_Click(object sender, EventArgs e)
        {
            set_lubie();
        }

        /// <summary>
        /// Claims the order for this user by setting CV_MINE status 'T', inserting the row when
        /// none exists. lg starts at -1, so a failed count takes the UPDATE path; the white button
        /// marks the claim.
        /// </summary>
        private void set_lubie()
        {
            string s = "";
            try
            {
                sc.Open();
            }
            catch { }
            if (sc.State == ConnectionState.Open)
            {
                s = "SELECT COUNT(*) FROM CV_MINE WHERE zlecenie=" + zlc.ToString() + " AND pracownik=" + akt_user.kod.ToString();
                MySqlCommand cmd = new MySqlCommand(s, sc);
                int lg = -1;
                try { lg = Convert.ToInt32(cmd.ExecuteScalar()); } catch { }
                if (lg == 0)
                {
                    s = "INSERT INTO CV_MINE (zlecenie, status, pracownik) VALUES (" + zlc.ToString() + ", 'T', " + akt_user.kod.ToString() + ")";
                }
                else
                {
                    s = "UPDATE CV_MINE SET status='T' WHERE zlecenie=" + zlc.ToString() + " AND pracownik=" + akt_user.kod.ToString();
                }
                cmd = new MySqlCommand(s, sc);
                cmd.ExecuteNonQuery();
            }
            sc.Close();
            bt_yes.BackColor = Color.White;

        }

        /// <summary>
        /// Writes the message as a text file named from the order, time, addressee, group, device
        /// id and sender, then uploads it by FTP. The device id comes from CV_PRA.mac_imei for the
        /// addressee.
        /// </summary>
        private void send_to_android(DateTime tmr, DateTime tmc, int adr, string tx, int nad, int bid, int rid)
        {
            DateTime time_rej_ref = DateTime.MinValue;
            DateTime time_rec_ref = DateTime.MinValue;
            string imei = "000000000000000";
            string ktr_chat = "";
            string zle = zlc.ToString("000000");
            // If the lookup returns NULL, ToString throws and the all-zero default stays; an empty
            // value is replaced with the same default.
            string s = "SELECT mac_imei FROM CV_PRA WHERE kod=" + adr.ToString();

            try { sc.Open(); } catch { }
            if (sc.State == ConnectionState.Open)
            {
                MySqlCommand lcm = new MySqlCommand(s, sc);
                try
                {
                    imei = lcm.ExecuteScalar().ToString();
                }
                catch { }
                if (imei.Length == 0) imei = "000000000000000";

                // The group is taken from the referenced message only when bid is above zero;
                // bt_send passes 0, so ktr_chat stays empty there.
                if(bid > 0)
                {
                    s = "SELECT chat_id, time_rej, time_rec, grupa FROM CV_CHATS WHERE chat_id=" + bid.ToString();
                    lcm = new MySqlCommand(s, sc);
                    MySqlDataReader rd = lcm.ExecuteReader();
                    if (rd.Read())
                    {
                        try
                        {
                            time_rej_ref = Convert.ToDateTime(rd["time_rej"]);
                        }
                        catch { }

                        try
                        {
                            time_rec_ref = Convert.ToDateTime(rd["time_rec"]);
                        }
                        catch { }

                        try
                        {
                            int baid = Convert.ToInt32(rd["chat_id"]);
                        }
                        catch { }
                        ktr_chat = rd["grupa"].ToString();
                    }
                    rd.Close();
                    rd.Dispose();
                }
                // Forces exactly three characters: "" becomes "XXX", and a longer group is cut to
                // its first three characters.
                ktr_chat = (ktr_chat + "XXX").Substring(0, 3);

            }
            sc.Close();

            // For order 123, addressee 0, group "XXX", the default device id and sender 15, the
            // name is CV_MCH_000123_<yyyyMMdd>_<HHmmss>_00_000000_XXX_000000000000000_000015.TXT.
            string filename0 = @"CV_MCH_" + zle + "_";
            filename0 = filename0 + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss") + "_00_";
            filename0 = filename0 + adr.ToString("000000") + "_" + ktr_chat + "_" + imei.Trim();
            filename0 = filename0 + (nad > 0 ? "_" + nad.ToString("000000") : "") + ".TXT";

            string cht = "Informacja" + Environment.NewLine;
            // Addressee 0 replaces the heading line with "Informacja do zlecenia".
            if (adr == 0)
            {
                cht = "Informacja do zlecenia";
            }
            cht = cht + Environment.NewLine + Environment.NewLine + tx;
            bt_send.Enabled = false;
            string fltmp = rek_par1["temp_pth"].ToString();
            string ftp_server = rek_par1["ftp_server"].ToString().Trim();
            string ftp_user = rek_par1["ftp_user"].ToString().Trim();
            string ftp_pass = rek_par1["ftp_pass"].ToString().Trim();
            string ftp_fol_exp = rek_par1["ftp_fol_exp"].ToString().Trim();
            string plik_0 = Path.Combine(fltmp, filename0);
            string plik_1 = filename0;
            // The file is written and uploaded only when server, user and password are all
            // non-empty; otherwise nothing is sent, but the input box is still cleared.
            if (ftp_server.Length > 0 && ftp_user.Length > 0 && ftp_pass.Length > 0)
            {
                File.WriteAllText(plik_0, cht);
                cv_proc.FTP_UploadFile(ftp_server, ftp_user, ftp_pass, ftp_fol_exp, plik_1, plik_0);

            }

            rt_do.Text = "";
            bt_send.Enabled = true;
        }
        #endregion


        /// <summary>
        /// Polls the thread every 16 seconds through the incremental path of ref_chats.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            ref_chats(zlc);
        }


        void timer2_Tick(object sender, EventArgs e)
        {
            show_pics(zlc);
        }

        /// <summary>
        /// Moving the mouse over the form clears the red new-message highlight back to the system
        /// Control colour, unless ile_ext keeps the order colour.
        /// </summary>
        private void form_CHAT_zlec_MouseMove(object sender, MouseEventArgs e)
        {
            if (ile_ext > 0)
            {
                this.BackColor = (tpz == "K" ? Color.Aqua : Color.Red);
            }
            else
            {
                this.BackColor = Color.FromKnownColor(KnownColor.Control);
            }
        }

        /// <summary>
        /// Appends tx at the end of the box in the given colours and font by setting the selection
        /// styles on an empty selection at the end, then resets them so later typing uses the box
        /// defaults.
        /// </summary>
        private void AppText(RichTextBox bx, string tx, Color fcl, Color bcl, Font fn)
        {
            try
            {
                bx.SelectionStart = bx.TextLength;
                bx.SelectionLength = 0;

                bx.SelectionBackColor = bcl;
                bx.SelectionColor = fcl;
                bx.SelectionFont = fn;
                bx.AppendText(tx);
                bx.SelectionBackColor = bx.BackColor; ;
                bx.SelectionColor = bx.ForeColor;
            }
            catch { }
        }

        /// <summary>
        /// Timers are disposed so no further ticks reach the closed form.
        /// </summary>
        private void form_chat_zlec_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Dispose();
            timer2.Dispose();
            this.Dispose();
        }

        /// <summary>
        /// Releases this user's claim by clearing its CV_MINE status, so ref_chats in other windows
        /// no longer sees this user as the holder.
        /// </summary>
        private void form_chat_zlec_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                sc.Open();
            }
            catch { }

            if (sc.State == ConnectionState.Open)
            {
                MySqlCommand lcm = new MySqlCommand("UPDATE CV_MINE SET status='' WHERE zlecenie=" + zlc.ToString() + " AND pracownik=" + akt_user.kod.ToString(), sc);
                lcm.ExecuteNonQuery();
            }
            sc.Close();
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetWindowPos(
            int hWnd,
            int hWndInsertAfter,
            int X,
            int Y,
            int cx,
            int cy,
            uint uFlags
        );

        /// <summary>
        /// Makes a normal Show display the form without activating it, matching the ShowWindow
        /// calls.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Native window handle captured in the constructor and reused when a new message re-shows
        /// the window.
        /// </summary>
        private nint handle;
        const int SW_SHOWNOACTIVATE = 4;

        // Position: -1 is TOPMOST
        const int HWND_TOPMOST = -1;

        // Flags combination
        const uint SWP_NOACTIVATE = 0x0010;
        const uint SWP_NOSIZE = 0x0001;
        const uint SWP_NOMOVE = 0x0002;
        const uint SWP_SHOWWINDOW = 0x0040;
        const int SW_HIDE = 0;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShowWindow(nint hWnd, int nCmdShow);

        /// <summary>
        /// Copies "LEK-" plus the 6-digit order and patient codes to the clipboard, e.g.
        /// "LEK-000123000045" for order 123 and patient 45. BeginInvoke runs the copy from the UI
        /// message loop, and the beep confirms it.
        /// </summary>
        private void bt_3_Click(object sender, EventArgs e)
        {
            if (akt_user.lekarz == "T")
            {
                string chk = "LEK-" + zlc.ToString("000000") + pzc.ToString("000000");
                this.BeginInvoke((Action)(() =>
                {
                    Clipboard.SetText(chk);
                }));

                try
                {
                    System.Media.SystemSounds.Beep.Play();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Sends the reply on mouse down. A right click on a form whose background is not red
        /// unchecks the Android option for the next send; on a red form it only beeps.
        /// </summary>
        private void bt_send_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                if(this.BackColor != Color.Red)
                {
                    ch_android.Checked = false;
                    return;
                }
                else
                {
                    try
                    {
                        System.Media.SystemSounds.Beep.Play();
                    }
                    catch
                    {

                    }
                    return;
                }
            }

            if (rt_do.Text.Trim().Length > 0)
            {
                // The header uses the "ZLECENIE: nnnnnn" form with a 6-digit number, which
                // ref_chats cuts by its fixed length of 16 characters.
                string tx = "ZLECENIE: " + zlc.ToString("000000") + Environment.NewLine;
                tx = tx + "ODPOWIEDŹ: " + Environment.NewLine;
                // Apostrophes become backticks and backslashes become slashes before the text is
                // stored and sent.
                tx += rt_do.Text.Trim().Replace("'", "`").Replace("\\", "/");

                DateTime tmr = DateTime.Now;
                DateTime tmc = tmr;
                int adr = 0;
                int nad = akt_user.kod;
                int bid = 0;
                int rid = 0;

                if (tx.Length > 0)
                {
                    try
                    {
                        sc.Open();
                    }
                    catch { }
                    if (sc.State == ConnectionState.Open)
                    {
                        // Stored with source and group "KOD", addressee 0 and base_id 0; the text
                        // is bound as @tresc. With the constructor's culture, the times format
                        // with a yyyy-MM-dd date.
                        string s = "INSERT INTO CV_CHATS (zrodlo, time_rej, time_rec, nadawca, grupa, adresat, tresc, base_id, rec_id, zlecenie, pacjent) VALUES (";
                        s = s + "'KOD', '" + tmr.ToString() + "', '" + tmc.ToString() + "', " + akt_user.kod.ToString() + ", 'KOD', " + adr.ToString() + ", @tresc, " + bid.ToString() + ", 0, " + zlc.ToString() + ", " + pzc.ToString() + ")";
                        MySqlCommand cmd = new MySqlCommand(s, sc);
                        cmd.Parameters.AddWithValue("@tresc", tx);
                        // A failed insert is ignored, and the box is still cleared.
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch { }

                        // The file is sent only while ch_android is checked; it is re-checked at
                        // the end of every mouse down that passes the right-click branch.
                        if (ch_android.Checked)
                        {

                            send_to_android(tmr, tmc, adr, tx, nad, bid, rid);
                        }

                        rt_do.Text = "";
                    }
                    sc.Close();

                    // The thread is refreshed so the new message appears at once, then set_lubie
                    // claims the order for the sender.
                    show_pics(zlc);
                    ref_chats(zlc);

                    set_lubie();
                }
                else
                {
                    MessageBox.Show("Musisz wpisać cokolwiek do pola odpowiedzi...", "Nic z tego...");
                }
            }
            ch_android.Checked = true;
        }

        /// <summary>
        /// Posts the text as a "ZAMÓWIENIE" message in group 'MGZ' to addressee 0; unlike bt_send
        /// it sends no Android file, then refreshes and claims the order the same way.
        /// </summary>
        private void bt_mgz_Click(object sender, EventArgs e)
        {
            if (rt_do.Text.Trim().Length > 0)
            {
                string tx = "ZLECENIE: " + zlc.ToString("000000") + Environment.NewLine;
                tx = tx + "ZAMÓWIENIE: " + Environment.NewLine;
                tx += rt_do.Text.Trim().Replace("'", "`").Replace("\\", "/");
                DateTime tmr = DateTime.Now;
                DateTime tmc = tmr;
                int bid = 0;                

                if (tx.Length > 0)
                {
                    try
                    {
                        sc.Open();
                    }
                    catch { }
                    if (sc.State == ConnectionState.Open)
                    {
                        string s = "INSERT INTO CV_CHATS (zrodlo, time_rej, time_rec, nadawca, grupa, adresat, tresc, base_id, rec_id, zlecenie, pacjent) VALUES (";
                        s = s + "'KOD', '" + tmr.ToString() + "', '" + tmc.ToString() + "', " + akt_user.kod.ToString() + ", 'MGZ', 0, @tresc, " + bid.ToString() + ", 0, " + zlc.ToString() + ", " + pzc.ToString() + ")";
                        MySqlCommand cmd = new MySqlCommand(s, sc);
                        cmd.Parameters.AddWithValue("@tresc", tx);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                        rt_do.Text = "";
                    }
                    sc.Close();

                    show_pics(zlc);
                    ref_chats(zlc);

                    set_lubie();
                }
                else
                {
                    MessageBox.Show("Musisz wpisać cokolwiek do pola odpowiedzi...", "Nic z tego...");
                }
            }

        }
    }
}

/*
 * Shows a visit schedule and lets staff create, edit, move, copy, confirm and cancel visits on it.
 * The left side holds a chain of month calendars and an employee selector. The right side is
 * rebuilt by show_graf: either seven day columns for one employee or one column per doctor for a
 * single day. Hour lines and headings go into obiekty and are drawn by pn_grafik_Paint.
 * Availability blocks come from obecny, and visit panels carry a CV_wizyta in Tag that the mouse
 * and context-menu handlers act on. All SQL runs over one shared connection that each method opens
 * on demand; stop_ref suppresses redraws while calendars are changed from code, and kop_wiz holds
 * a remembered visit between right-click menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    /// <summary>
    /// Grafik wizyt
    /// </summary>
    public class Form_grafik : Form
    {
        #region zmienne lokalne
        /// <summary>
        /// maksymalna liczba wyświelanych miesięcy w kalendarzu
        /// </summary>
        private int max_mc = 12;
        /// <summary>
        /// bieżący użytkownik - do grafiku można wybrać innego
        /// </summary>
        private CV_user akt_user;
        /// <summary>
        /// Parametry aktualizowane w tej formie
        /// </summary>
        static DataRow rek_par1;
        /// <summary>
        /// Adres połączenia z MySQL
        /// </summary>
        private string cs;
        /// <summary>
        /// Second connection string; it is only passed on to form_wizyta and form_zlecenie.
        /// </summary>
        private string cs_dod;
        /// <summary>
        /// Lista miesięcy
        /// </summary>
        private List<System.Windows.Forms.MonthCalendar> mc_lista;
        /// <summary>
        /// bierzący dzień grafiku, domyślnie dzisiaj 
        /// </summary>
        private DateTime akt_day;
        /// <summary>
        /// tablica lekarzy i tabele dodatkowe
        /// </summary>
        private DataTable tb_lek, tb_schedul, tb_pacjent, tb_time;
        private bool first = true;

        /// <summary>
        /// uchwyt klienta MySQL
        /// </summary>
        private MySqlConnection sc;
        /// <summary>
        /// flaga stop refresh
        /// </summary>
        private bool stop_ref;
        /// <summary>
        /// flaga tylko do odczytu
        /// </summary>
        private bool read_only;
        /// <summary>
        /// zmienna pomocnicza
        /// </summary>
        private int akt_prc, akt_pacjent;
        /// <summary>
        /// Set by get_prc_info or get_pacjent_info during a hover, telling the hover handler that
        /// rt_info must be rebuilt.
        /// </summary>
        private bool ref_info;
        /// <summary>
        /// informacje o lekarzu
        /// </summary>
        private string akt_prc_info = "";
        /// <summary>
        /// informacje o pacjencie
        /// </summary>
        private string akt_pacjent_info = "";
        /// <summary>
        /// tooltip - owa podpowiedz
        /// </summary>
        private ToolTip tooltp = new ToolTip();
        /// <summary>
        /// timer - do refreshu
        /// </summary>
        private Timer tm, tim_hour;
        private int akt_pt;

        #endregion
        #region zmienne globalne
        /// <summary>
        /// tworzone obiekty
        /// </summary>
        private List<graf> obiekty = new List<graf>();
        /// <summary>
        /// tworzone paneleki z wizytami
        /// </summary>
        private List<Panel> panele = new List<Panel>();
        /// <summary>
        /// dni tygodnia - do znacznika
        /// </summary>
        private string[] days = { "niedziela", "poniedziałek", "wtorek", "środa", "czwartek", "piątek", "sobota" };
        /// <summary>
        /// panel myszy - do operacji na slupkach
        /// </summary>
        private Panel pk_mysz = new Panel();
        /// <summary>
        /// pozycja x, y gdzie kliknięto na panelu
        /// </summary>
        private int akt_x = 0, akt_y = 0;
        /// <summary>
        /// Grid panel height and splitter distance recorded by show_graf; lb_max_LinkClicked
        /// restores the layout from them.
        /// </summary>
        private int main_hgh, main_spc_d;
        /// <summary>
        /// startowa pozycja grafiku
        /// </summary>
        private int poz_base = 30;
        /// <summary>
        /// lista godzin grafiku
        /// </summary>
        private List<string> godziny;
        /// <summary>
        /// wizyta skopiowana
        /// </summary>
        private CV_wizyta kop_wiz = new CV_wizyta();
        /// <summary>
        /// uzytkownik z grafiku
        /// </summary>
        private CV_user rob_user = new CV_user();
        private Color _monthTitleColor;
        private Color _monthTitleColorInactive;
        private Color _monthTitleTextColor;
        private Color _monthTitleTextColorInactive;
        private Color _dayBackgroundColor;
        private Color _daySelectedBackgroundColor;
        private Color _dayTextColor;
        private Color _daySelectedTextColor;
        private Color _arrowsColor;
        private Color _arrowsSelectedColor;
        private Color _dayGrayedText;
        private Color _todayBorderColor;
        /// <summary>
        /// Nine colour strings from color_1 to color_9 of the parameter row, indexed by stanowisko
        /// minus one to colour visit panels.
        /// </summary>
        private string[] colors;

        #endregion
        #region kontrolki
        private IContainer components;
        private MonthCalendar mc_main;
        private SplitContainer spc_main;
        private Panel pn_grafik;
        private Label lab_day_akt;
        private Label lb_czas;
        private ComboBox cmb_prac;
        private LinkLabel lb_max;
        private SplitContainer spc_grafik;
        private GroupBox gb_info;
        private RichTextBox rt_info;
        /// <summary>
        /// Current-time line; on today's grid show_graf replaces it with a new red panel, which
        /// Tim_hour_Tick then moves.
        /// </summary>
        private Panel pn_kreska;
        private Panel panel2;
        private RadioButton rb_all;
        private RadioButton rb_ja;
        #endregion
        /// <summary>
        /// Konstruktor.
        /// 
        /// </summary>
        /// <param name="rkp">Rekord parametrów (bez bezw. odczytu)</param>
        /// <param name="aku">Bierzący użytkownik</param>
        /// <param name="akd">Bieżący dzień</param>
        /// <param name="css">ConnectioString nr 1</param>
        /// <param name="css2">ConnectionString nr 2</param>
        public Form_grafik(DataRow rkp, CV_user aku, DateTime akd, string css, string css2)
        {

            // The parameter row is static, so it is shared by every instance of this form.
            rek_par1 = rkp;
            akt_user = aku;
            // rob_user is a separate object that only copies the logged-in user's fields, so
            // switching the displayed employee never alters akt_user.
            rob_user.kod = aku.kod;
            rob_user.imie = aku.imie;
            rob_user.nazwisko = aku.nazwisko;
            akt_day = akd;
            cs = css;
            cs_dod = css2;
            // This connection is reused by every query in the form; each method opens it and
            // checks State before running SQL.
            sc = new MySqlConnection(css);
            // Kept true while the designer controls and timers are set up, so calendar events
            // raised meanwhile do not start a redraw.
            stop_ref = true;
            InitializeComponent();
            // The parameter row must contain color_1 to color_9; they are read after
            // InitializeComponent.
            colors = new string[] { rek_par1["color_1"].ToString(),
                                    rek_par1["color_2"].ToString(),
                                    rek_par1["color_3"].ToString(),
                                    rek_par1["color_4"].ToString(),
                                    rek_par1["color_5"].ToString(),
                                    rek_par1["color_6"].ToString(),
                                    rek_par1["color_7"].ToString(),
                                    rek_par1["color_8"].ToString(),
                                    rek_par1["color_9"].ToString()};
            // Refreshes the clock label twice a second for as long as the form lives.
            tm = new Timer();
            tm.Tick += Tm_Tick;
            tm.Interval = 500;
            tm.Enabled = true;
            tm.Start();
            // Positions the red current-time line; show_graf stops this timer again whenever the
            // displayed day is not today.
            tim_hour = new Timer();
            tim_hour.Tick += Tim_hour_Tick;
            tim_hour.Interval = 500;
            tim_hour.Enabled = true;
            tim_hour.Start();
            // Redraws are allowed again before init, because init ends by selecting a radio
            // button, and that selection is what produces the first grid.
            stop_ref = false;

            // The title starts with the logged-in user; cmb_prac_SelectedIndexChanged later
            // replaces it with the employee being shown.
            this.Text = "GRAFIK - " + akt_user.imie + " " + akt_user.nazwisko;
            max_mc = 12;
            try
            {
                // A missing or non-numeric graf_mies throws inside Convert and leaves the default
                // of 12 months.
                max_mc = Convert.ToInt16(rek_par1["graf_mies"]);
            }
            catch
            {
                // ignored
            }
            // The list must exist before init adds the extra calendars to it.
            mc_lista = new List<MonthCalendar>();
            // If the database cannot be opened, init disposes the form and returns early.
            init();
            // The form opens maximised; lb_max_LinkClicked can switch it to Normal and back.
            this.WindowState = FormWindowState.Maximized;
        } // Form_grafik - end .....

        #region metody i funkcje lokalne
        /// <summary>
        /// Inicjalizacja
        /// </summary>
        private void init()
        {

            // open control
            try
            {
                // Open throws if the connection is already open or the server cannot be reached;
                // here both lead to the message and disposal.
                sc.Open();
            }
            catch
            {
                // bez bazy nie ma tabeli lekarzy - okno grafiku się nie otwiera
                MessageBox.Show("Brak połączenia z bazą danych. Grafik nie zostanie otwarty.", "Nic z tego...");
                // tm, tim_hour and sc already exist at this point, so the overridden Dispose can
                // release them.
                Dispose();
                return;
            }
            // The staff table, patient table and combo binding all depend on this branch; later
            // code in init still expects tb_lek to have been created here.
            if (sc.State == ConnectionState.Open)
            {
                // przygotowanie tablicy lekarzy
                MySqlDataAdapter da = new MySqlDataAdapter("SELECT * FROM CV_PRA " +
                                                           "WHERE archiw<>\'T\' AND lekarz=\'T\' ORDER BY grafik, nazwisko ",
                                                            sc);
                // The columns are defined before Fill so that kod, grafik and graf_czas are typed
                // as int, and so that opis, which the query does not return, can be filled in
                // below.
                tb_lek = new DataTable();
                tb_lek.Columns.Add("opis", typeof(string));
                tb_lek.Columns.Add("imie", typeof(string));
                tb_lek.Columns.Add("nazwisko", typeof(string));
                tb_lek.Columns.Add("kod", typeof(int));
                tb_lek.Columns.Add("grafik", typeof(int));
                tb_lek.Columns.Add("graf_czas", typeof(int));

                DataRow rek;
                // The synthetic "all staff" row with kod 0 is added before Fill, so it is always
                // row 0. show_graf relies on this: it skips row 0 and uses Rows.Count - 1 doctor
                // columns.
                rek = tb_lek.NewRow();
                rek["kod"] = 0;
                rek["imie"] = "";
                rek["nazwisko"] = "wszyscy pracownicy";
                rek["grafik"] = 0;
                rek["graf_czas"] = 0;
                tb_lek.Rows.Add(rek);
                // Adds active, non-archived doctors after the synthetic row, ordered by grafik and
                // then surname; that order becomes the column order in all-staff mode.
                da.Fill(tb_lek);
                DateTime dt = akt_day;
                // Preloads every employee's visits for the start day into tb_schedul; show_graf
                // reloads this table for each column anyway.
                graf_one(dt, 0);

                // pacjenci
                MySqlDataAdapter da2 = new MySqlDataAdapter("SELECT * FROM CV_PACJENT ", sc);
                // Patient table loaded into tb_pacjent.
                tb_pacjent = new DataTable();
                da2.Fill(tb_pacjent);

            }
            // Month-calendar colour fields are filled from system colours.
            _monthTitleColor = SystemColors.ActiveCaption;
            _monthTitleColorInactive = SystemColors.InactiveCaption;
            _monthTitleTextColor = SystemColors.ActiveCaptionText;
            _monthTitleTextColorInactive = SystemColors.InactiveCaptionText;
            _dayBackgroundColor = Color.Empty;
            _daySelectedBackgroundColor = SystemColors.Highlight;
            _dayTextColor = SystemColors.WindowText;
            _daySelectedTextColor = SystemColors.HighlightText;
            _arrowsColor = SystemColors.Window;
            _arrowsSelectedColor = Color.Gold;
            _dayGrayedText = SystemColors.GrayText;
            _todayBorderColor = Color.Maroon;
            // The left panel and the grid share one light blue background; the right panel is
            // white.
            Color fclr = ColorTranslator.FromHtml("#C2DAFC");
            spc_main.Panel1.BackColor = fclr;
            spc_main.Panel2.BackColor = Color.White;
            pn_grafik.BackColor = fclr;

            // SetDate raises DateChanged; the flag makes mc_main_DateChanged store the date
            // without running ref_month and show_day, which would need calendars not created yet.
            stop_ref = true;
            mc_main.SetDate(akt_day);
            stop_ref = false;
            // The extra calendars are stacked under mc_main with a 10 px gap each.
            int top_mc = mc_main.Top + mc_main.Height + 10;
            // Creates max_mc - 1 calendars, one for each following month; with graf_mies 1 or less
            // none are created.
            for (int i = 0; i < max_mc - 1; i++)
            {
                MonthCalendar mc = new MonthCalendar();
                mc_lista.Add(mc);
                // Example: if mc_main ends at y 200, top_mc is 210, and the second extra calendar
                // starts at 210 plus its height plus 10.
                mc.Top = top_mc + i * (mc.Height + 10);
                mc.Left = mc_main.Left;
                mc.Visible = true;
                mc.BackColor = Color.Green;
                mc.ShowToday = false;
                // All extra calendars share mc_DateChanged, which takes the clicked day as the new
                // schedule day.
                mc.DateChanged += mc_DateChanged;
                spc_main.Panel1.Controls.Add(mc);
            }

            // Gives each extra calendar its month and locks its range to that month.
            ref_month();

            // Builds the combo text "imie nazwisko [kod]"; the synthetic row becomes " wszyscy
            // pracownicy [0]".
            for (int i = 0; i < tb_lek.Rows.Count; i++)
            {
                DataRow dr = tb_lek.Rows[i];
                dr["opis"] = dr["imie"].ToString() + " " + dr["nazwisko"].ToString() +
                             " [" + Convert.ToInt32(dr["kod"]).ToString() + "]";
            }
            // Mono: ValueMember przed DataSource (inaczej SelectedValue to DataRowView)
            cmb_prac.DisplayMember = "opis";
            // The existing comment explains the order; SelectedValue must come back as kod so it
            // can be converted with Convert.ToInt32.
            cmb_prac.ValueMember = "kod";
            // Binding can raise SelectedIndexChanged and draw a first grid for the row the combo
            // lands on.
            cmb_prac.DataSource = tb_lek;
            // A logged-in user with kod above 0 starts on their own schedule; a kod of 0 starts on
            // all staff. The CheckedChanged handlers then move the combo, which triggers the
            // redraw.
            if (rob_user.kod > 0)
            {
                rb_ja.Checked = true;
            }
            else
            {
                rb_all.Checked = true;
            }
        } // init - end ...
        /// <summary>
        /// Aktualizacja wyglądu miesiecy
        /// </summary>
        private void ref_month()
        {
            // Each extra calendar shows a month counted from the current schedule day, not from
            // today.
            DateTime dt = akt_day;
            // SetDate and the range changes below raise DateChanged on the extra calendars; the
            // flag stops mc_DateChanged from treating those as user picks.
            stop_ref = true;
            // Index i fills mc_lista[i] with the month i + 1 after akt_day.
            for (int i = 0; i < max_mc - 1; i++)
            {
                // AddMonths clamps the day of the month, e.g. day 31 of January plus one month
                // becomes the last day of February, so SetDate always gets a valid day.
                var d = dt.AddMonths(i + 1);
                int year = d.Year;
                int mies = d.Month;
                // The day count gives the last day of the month used as the upper bound.
                int ct_day = DateTime.DaysInMonth(year, mies);

                MonthCalendar mymc = mc_lista[i];
                DateTime min = mymc.MinDate;
                DateTime max = mymc.MaxDate;
                DateTime mmin = new DateTime(year, mies, 1);
                DateTime mmax = new DateTime(year, mies, ct_day);
                // The range is widened first when needed, because SetDate on a date outside
                // MinDate..MaxDate would throw.
                if (min.Date > mmin.Date)
                {
                    mymc.MinDate = new DateTime(year, mies, 1);
                }

                // Same widening on the upper side before the new date is set.
                if (max.Date < mmax)
                {
                    mymc.MaxDate = new DateTime(year, mies, ct_day);
                }

                // Selects the target day while the range still allows it.
                mymc.SetDate(d);
                // Narrowing both bounds to the month leaves that month as the calendar's whole
                // range; MaxDate is set before MinDate so the range stays valid when moving
                // forward.
                mymc.MaxDate = new DateTime(year, mies, ct_day);
                mymc.MinDate = new DateTime(year, mies, 1);

            }
            // From here on, date changes on the extra calendars are user actions again.
            stop_ref = false;
        } // ref_month - end ...
        /// <summary>
        /// pokazanie grafiku
        /// </summary>
        private void show_day()
        {
            // Uses the Polish weekday name from days, indexed by DayOfWeek (0 for Sunday).
            lab_day_akt.Text = akt_day.ToShortDateString() + " - "
                               + days[(int)akt_day.DayOfWeek] + " - "
                               + rob_user.imie + " " + rob_user.nazwisko;
            // show_graf writes the label again without the weekday, so the weekday shown here is
            // replaced straight away.
            show_graf();
        } // show_day - end ....
        /// <summary>
        /// odczyt grafiku jeden dzień dla jednego lekarza
        /// </summary>
        /// <param name="dt">data grafiku</param>
        /// <param name="lek">id lekarza</param>
        private void graf_one(DateTime dt, int lek)
        {

            // open control
            try
            {
                // Errors from Open are ignored; the query runs only if the connection ends up
                // open. It is not closed here.
                sc.Open();
            }
            catch
            {
                // ignored
            }
            // If the connection stays closed, tb_schedul keeps its previous contents.
            if (sc.State == ConnectionState.Open)
            {
                string ss;
                // Joins the patient, the employee's name (as pr_imie and pr_nazwisko) and the
                // status of the order with the same guid (as z_stat) onto each schedule row.
                ss = "SELECT tg.*, tp.*, tr.imie AS pr_imie, tr.nazwisko AS pr_nazwisko, tz.status AS z_stat ";
                ss += "FROM CV_GRAFIK tg ";
                ss += "LEFT JOIN CV_PACJENT tp ON tp.kod=tg.pacjent ";
                ss += "LEFT JOIN CV_PRA tr ON tr.kod=tg.pracownik ";
                ss += "LEFT JOIN CV_ZLECENIA tz ON tz.guid=tg.guid ";
                // Both bounds are strict: data_start must lie after the day's short date string
                // and before the next day's.
                ss += "WHERE tg.data_start>\'" + dt.ToShortDateString() + "\' ";
                ss += "AND tg.data_start<\'" + dt.AddDays(1).ToShortDateString() + "\' ";
                // A lek of 0 selects every employee's visits for that day.
                if (lek > 0)
                    ss += "AND tg.pracownik=" + lek.ToString() + " ";
                // Rows with status X are left out; dk3_Click uses that status for cancelled
                // visits.
                ss += "AND tg.status<>'X' ";
                ss += "ORDER BY tg.data_start ";
                MySqlDataAdapter da = new MySqlDataAdapter(ss, sc);
                // A new table is created on every call, so columns from the previous query never
                // carry over.
                tb_schedul = new DataTable();
                da.Fill(tb_schedul);
            }

        } // graf_one - end .....
        /// <summary>
        /// czy jest obecny
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="lek"></param>
        /// <param name="pn"></param>
        private void obecny(DateTime dt, int lek, Panel pn)
        {

            // If the connection cannot be opened, the loop below sees an empty table and tb_time
            // ends with no rows.
            DataTable tb = new DataTable();

            // open control
            try
            {
                // Same open pattern as graf_one; the connection is left open.
                sc.Open();
            }
            catch
            {
                // ignored
            }
            if (sc.State == ConnectionState.Open)
            {
                string ss;
                ss = "SELECT * FROM CV_PRA_DAYS ";
                // Selects availability rows whose date range covers the day, compared by date
                // only.
                ss += "WHERE DATE(data_od)<=\'" + dt.ToShortDateString() + "\' ";
                ss += "AND DATE(data_do)>=\'" + dt.ToShortDateString() + "\' ";
                ss += "AND kod=" + lek.ToString() + " AND status<>'DEL' ";
                ss += "ORDER BY cv_day_id ASC ";
                MySqlDataAdapter da = new MySqlDataAdapter(ss, sc);
                tb = new DataTable();
                da.Fill(tb);
            }
            // tb_time is rebuilt on every call and read by show_graf right after, for the column
            // being built.
            tb_time = new DataTable();
            tb_time.Columns.Add("g_od", typeof(string));
            tb_time.Columns.Add("g_do", typeof(string));
            tb_time.Columns.Add("powod", typeof(string));
            // After the first matching row, each later match clears the table, so tb_time holds at
            // most one hours row: the last one in cv_day_id order.
            bool jes_to = false;
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                DataRow rek = tb.Rows[i];
                DateTime od = Convert.ToDateTime(rek["data_od"]);
                string god = rek["godz_od"].ToString();
                DateTime _do = Convert.ToDateTime(rek["data_do"]);
                string god_ = rek["godz_do"].ToString();
                string rodzaj = rek["rodzaj"].ToString();
                string powod = rek["powod"].ToString();
                // This repeats the SQL date filter in code before each row is used.
                if (dt.Date >= od.Date && dt.Date <= _do.Date)
                {
                    // A row of kind P replaces everything with one 99:99 marker row and stops at
                    // once, so the column is drawn as a day off.
                    if (rodzaj == "P")
                    {
                        tb_time.Rows.Clear();
                        DataRow rRek = tb_time.NewRow();
                        // 99:99 still splits into two-digit parts, so show_graf's Substring and
                        // Convert calls succeed before it tests for the marker.
                        rRek["g_od"] = "99:99";
                        rRek["g_do"] = "99:99";
                        rRek["powod"] = powod;
                        tb_time.Rows.Add(rRek);
                        // Any rows after the P row are never examined.
                        return;
                    }

                    string s_od = "";
                    s_od = god;
                    string s_do = "";
                    s_do = god_;

                    // Clears the previous hours row so only the current one remains.
                    if (jes_to)
                    {
                        tb_time.Rows.Clear();
                    }
                    // godz_od and godz_do are copied as text; show_graf later reads them as HH:mm
                    // from character positions 0-1 and 3-4.
                    DataRow rr = tb_time.NewRow();
                    rr["g_od"] = s_od;
                    rr["g_do"] = s_do;
                    rr["powod"] = "";
                    tb_time.Rows.Add(rr);
                    jes_to = true;
                }

            }
        } // obecny - end .....
        /// <summary>
        /// tworzenie i wyświetlanie bierzącego grafiku
        /// </summary>
        private void show_graf()
        {
            // Rebuilding is skipped while calendars are being set from code.
            if (stop_ref) return;
            // The form and the grid stay hidden until the end of the method, so the many controls
            // added below appear at once.
            this.Visible = false;
            // Every rebuild forgets the remembered visit, so a visit stored with the context menu
            // can only be placed before the next redraw.
            kop_wiz = new CV_wizyta();
            pn_grafik.Visible = false;
            // obiekty is filled from scratch below and then painted by pn_grafik_Paint.
            obiekty = new List<graf>();
            lab_day_akt.Text = akt_day.ToShortDateString() + " - " + rob_user.imie + " " + rob_user.nazwisko;
            // Removes every previous column, visit panel, red line and hover line.
            pn_grafik.Controls.Clear();
            pn_grafik.Invalidate();
            // akt_day comes from a calendar as a date without time, so the equality holds only on
            // today's date.
            if (akt_day == DateTime.Now.Date)
            {
                tim_hour.Interval = 500;
                tim_hour.Enabled = true;
                tim_hour.Start();
            }
            else
            {
                tim_hour.Enabled = false;
                tim_hour.Stop();
            }
            // day_start is expected as HH:mm; if it is unreadable, the start stays at 7 and 0.
            string ss = rek_par1["day_start"].ToString();
            int hh = 7;
            int mi = 0;
            try
            {
                // Example: "08:30" gives 8 from characters 0-1 here and 30 from characters 3-4
                // below.
                hh = Convert.ToInt32(ss.Substring(0, 2));
            }
            catch
            {
                // ignored
            }
            try
            {
                mi = Convert.ToInt32(ss.Substring(3, 2));
            }
            catch
            {
                // ignored
            }
            // Start of the grid on the displayed day; visit positions are measured from it in
            // minutes.
            DateTime dt_grS = new DateTime(akt_day.Year, akt_day.Month, akt_day.Day, hh, mi, 0);
            string ss_ = rek_par1["day_stop"].ToString();
            int hh_ = 20;
            int mi_ = 0;
            try
            {
                hh_ = Convert.ToInt32(ss_.Substring(0, 2));
            }
            catch
            {
                // ignored
            }
            try
            {
                mi_ = Convert.ToInt32(ss_.Substring(3, 2));
            }
            catch
            {
                // ignored
            }
            DateTime dt_grE = new DateTime(akt_day.Year, akt_day.Month, akt_day.Day, hh_, mi_, 59);
           
            // Pixel height of one hour row from hour_hgh; defaults to 60.
            int hh_hgh = 60;
            try
            {
                hh_hgh = Convert.ToInt32(rek_par1["hour_hgh"]);
            }
            catch
            {
                // ignored
            }
            // Width of each column from panel_wdh; defaults to 200.
            int pn_wdh = 200;
            try
            {
                pn_wdh = Convert.ToInt32(rek_par1["panel_wdh"]);
            }
            catch
            {
                // ignored
            }
            // Full hours whose "HH:00" text sorts between day_start and day_stop. Example: "07:30"
            // to "20:00" keeps 08:00 through 20:00, because "07:00" sorts before "07:30".
            godziny = new List<string>();
            string txt = "";
            for (int i = 0; i < 24; i++)
            {
                String ss_god = i.ToString("00") + ":00";
                // The comparison is done on text, so it only works for zero-padded HH:mm values.
                if (String.Compare(ss_god, ss) >= 0
                    && String.Compare(ss_god, ss_) <= 0)
                {
                    godziny.Add(ss_god);
                    txt = txt + ss_god + Environment.NewLine;

                }
            }

            // Every element's vertical position starts at poz_base (30); after the loop, poz_y is
            // 30 plus the hour count times hh_hgh, e.g. 30 + 13 × 60 = 810.
            int poz_y = poz_base;
            int wdh_3 = 60;

            // Full-width lines span the primary screen's working area.
            int scr_wdh = Screen.PrimaryScreen.WorkingArea.Width;
            int scr_hgh = Screen.PrimaryScreen.WorkingArea.Height;

            // For each hour: a long tick (L1) and a half-hour tick (L2) in the left margin, grid
            // lines across the width (L3 on the hour, except for the first hour, and L4 on the
            // half hour), and an hour label (LBN) 5 px below the line.
            for (int i = 0; i < godziny.Count; i++)
            {
                graf x = new graf();
                // L1 to L4 and LBN are only markers; pn_grafik_Paint decides pen width and offset
                // by this code.
                x.rodzaj = "L1";
                x.top = poz_y;
                x.left = 10;
                x.width = 50;
                x.height = 1;
                obiekty.Add(x);
                x = new graf();
                x.rodzaj = "L2";
                x.top = poz_y + (hh_hgh / 2);
                x.left = 25;
                x.width = 35;
                x.height = 1;
                obiekty.Add(x);
                // The first hour gets no full-width line.
                if (i > 0)
                {
                    x = new graf();
                    x.rodzaj = "L3";
                    x.top = poz_y;
                    x.left = 20;
                    x.width = scr_wdh;
                    x.height = 1;
                    obiekty.Add(x);
                }

                x = new graf();
                x.rodzaj = "L4";
                x.top = poz_y + (hh_hgh / 2);
                x.left = 20;
                x.width = scr_wdh;
                x.height = 1;
                obiekty.Add(x);

                x = new graf();
                x.rodzaj = "LBN";
                x.top = poz_y + 5;
                x.left = 10;
                x.width = 0;
                x.height = 0;
                x.tekst = godziny[i];
                obiekty.Add(x);

                // Moves to the next hour row.
                poz_y += hh_hgh;

            }
            // Grows the form when it is shorter than the grid; e.g. with poz_y 810, a form 700
            // high becomes 930.
            if (Height + 120 < poz_y + 120) Height = poz_y + 120;
            // The red time line exists only on today's grid; it stays hidden until the first tick
            // of tim_hour.
            if (akt_day == DateTime.Now.Date)
            {
                pn_kreska = new Panel();
                pn_grafik.Controls.Add(pn_kreska);
                pn_kreska.Top = poz_base + 10;
                pn_kreska.Left = 5;
                pn_kreska.Anchor = AnchorStyles.Right | AnchorStyles.Left;
                pn_kreska.Height = 3;
                pn_kreska.Width = pn_grafik.Width - 10;
                pn_kreska.BackColor = Color.Red;
                pn_kreska.BringToFront();
                pn_kreska.Visible = false;
            }

            // The hover line was removed by Controls.Clear, so it is recreated on each rebuild.
            pk_mysz = new Panel();
            pn_grafik.Controls.Add(pk_mysz);
            pk_mysz.Height = 1;
            pk_mysz.BringToFront();
            pk_mysz.Visible = false;
            // The grid panel and the upper splitter part both get the full grid height; the values
            // are saved for lb_max_LinkClicked.
            pn_grafik.Height = poz_y + 10;
            spc_grafik.SplitterDistance = poz_y + 10;
            spc_grafik.FixedPanel = FixedPanel.Panel1;
            main_hgh = pn_grafik.Height;
            main_spc_d = spc_grafik.SplitterDistance;

            panele = new List<Panel>();
            // One employee gets seven columns for seven consecutive days from akt_day.
            int lic = 7;
            List<string> lekarze = new List<string>();
            bool is_all = false;
            // For all staff (kod 0) there is one column per doctor for akt_day; the synthetic row
            // 0 is not counted.
            if (rob_user.kod == 0)
            {
                lic = tb_lek.Rows.Count - 1;
                is_all = true;
            }
            DateTime akt_d = akt_day;
            // Column i starts at wdh_3 + 10 + i × (pn_wdh + 10); with the default width that is x
            // 70, 280, 490, and so on. x 70 is also where the painted full-width lines begin.
            for (int i = 0; i < lic; i++)
            {

                // nazwa kolumny
                graf x = new graf();
                // Column heading drawn 25 px above the grid in the larger font.
                x.rodzaj = "LBB";
                x.top = poz_base - 25;
                x.left = wdh_3 + 20 + i * (pn_wdh + 10);
                x.width = 0;
                x.height = 0;
                // In day mode every column belongs to rob_user; in all-staff mode this is replaced
                // by the doctor's kod.
                int bedzie_prc = rob_user.kod;
                if (is_all == false)
                {
                    // akt_d also feeds the Tag and the queries below, so each column is bound to
                    // its own day.
                    akt_d = akt_day.AddDays(i);
                    int dofw = (int)akt_d.DayOfWeek;
                    // Takes characters 8-9 of the short date string, the day of the month when the
                    // short date is written as yyyy-MM-dd, followed by the weekday name.
                    x.tekst = akt_d.ToShortDateString().Substring(8, 2) + " - "
                                                                        + days[dofw];
                }
                else
                {
                    // i + 1 skips the synthetic "all staff" row.
                    DataRow rek = tb_lek.Rows[i + 1];
                    // PadRight(1) stops Substring from failing on an empty first name; the heading
                    // is the initial, a dot and the surname.
                    x.tekst = rek["imie"].ToString().PadRight(1).Substring(0, 1) + "."
                              + rek["nazwisko"].ToString();
                    bedzie_prc = Convert.ToInt32(rek["kod"]);
                }
                obiekty.Add(x);
                // ramka szara
                Panel pnu = new Panel();
                // A gray panel 2 px down and right of the column gives it a shadow; it is added
                // first, so the white column is placed above it.
                pnu.Top = poz_base + 2;
                pnu.Left = wdh_3 + 10 + i * (pn_wdh + 10) + 2;
                pnu.Width = pn_wdh;
                pnu.Height = poz_y - poz_base;
                pnu.BorderStyle = BorderStyle.FixedSingle;
                pnu.BackColor = Color.Gray;
                pn_grafik.Controls.Add(pnu);
                panele.Add(pnu);
                // ramka 
                Panel pn = new Panel();
                // The column body, from poz_base to the bottom of the last hour row.
                pn.Top = poz_base;
                pn.Left = wdh_3 + 10 + i * (pn_wdh + 10);
                pn.Width = pn_wdh;
                pn.Height = poz_y - poz_base;
                pn.BorderStyle = BorderStyle.FixedSingle;
                pn_grafik.Controls.Add(pn);
                pn.BringToFront();
                panele.Add(pn);
                // kod lek, data
                pn.Tag = bedzie_prc.ToString("000000")
                         + akt_d.ToString("yyyyMMdd");
                // Click on an empty part of a column creates a visit (left button) or offers to
                // place the remembered visit (other buttons); MouseDown records the position
                // first.
                pn.MouseClick += pn_slupek_MouseClick;
                pn.MouseDown += pn_slupek_MouseDown;
                pn.MouseMove += pn_slupek_MouseMove;
                pn.Controls.Clear();
                // czy obecny
                obecny(akt_d, bedzie_prc, pn);
                // tb_time was just filled by obecny for this column's employee and day: either
                // empty, one hours row, or the 99:99 day-off marker.
                for (int j = 0; j < tb_time.Rows.Count; j++)
                {
                    DataRow rek = tb_time.Rows[j];
                    string ss_od = rek["g_od"].ToString();
                    // The fixed character positions expect HH:mm text.
                    int o_h = Convert.ToInt32(ss_od.Substring(0, 2));
                    int o_m = Convert.ToInt32(ss_od.Substring(3, 2));
                    string ss_do = rek["g_do"].ToString();
                    int d_h = Convert.ToInt32(ss_do.Substring(0, 2));
                    int d_m = Convert.ToInt32(ss_do.Substring(3, 2));
                    string powod = rek["powod"].ToString();
                    // The day-off marker gets only a red label, with no availability block.
                    if (ss_od == "99:99")
                    {
                        Label lbx = new Label();
                        lbx.Left = 5;
                        lbx.Top = 5;
                        lbx.ForeColor = Color.Red;
                        // The reason code UR is shown as leave; any other reason as a day off.
                        lbx.Text = powod == "UR" ? "URLOP" : "Dzień wolny";
                        pn.Controls.Add(lbx);
                        lbx.BringToFront();
                        continue;
                    }
                    // Availability hours placed on the column's own day.
                    DateTime od = new DateTime(akt_d.Year, akt_d.Month, akt_d.Day, o_h, o_m, 0);
                    DateTime _do = new DateTime(akt_d.Year, akt_d.Month, akt_d.Day, d_h, d_m, 59);
                    // Rebuilt on akt_d because in day mode each column is a different date.
                    dt_grS = new DateTime(akt_d.Year, akt_d.Month, akt_d.Day, hh, mi, 0);
                    // The values from cv_proc.licz_czas are used directly as the pixel top and
                    // height of the availability block inside the column.
                    int t_od = cv_proc.licz_czas(dt_grS, od);
                    int t_do = cv_proc.licz_czas(od, _do);
                    Panel pnZ = new Panel();
                    pnZ.Left = 5;
                    pnZ.Top = t_od;
                    pnZ.Height = t_do;
                    // The white block takes a third of the column width on the left; clicking it
                    // goes through the pn_obec_* handlers, which add the block's offset to the
                    // position.
                    pnZ.Width = pn.Width / 3;
                    pnZ.BorderStyle = BorderStyle.FixedSingle;
                    pnZ.BackColor = Color.White;
                    pn.Controls.Add(pnZ);
                    pnZ.BringToFront();
                    pnZ.Tag = bedzie_prc.ToString("000000")
                             + akt_d.ToString("yyyyMMdd");
                    pnZ.MouseClick += pn_obec_MouseClick;
                    pnZ.MouseDown += pn_obec_MouseDown;
                    pnZ.MouseMove += pn_obec_MouseMove;
                }
                // Replaces tb_schedul with this column's visits, ordered by start time.
                graf_one(akt_d, bedzie_prc);
                // poz_t_od is the lowest bottom edge reached so far; licz_kol is the left offset
                // for the next visit panel.
                int poz_t_od = 0;
                int licz_kol = 2;
                for (int z = 0; z < tb_schedul.Rows.Count; z++)
                {
                    DataRow rek = tb_schedul.Rows[z];
                    int graf_id = Convert.ToInt32(rek["graf_id"]);
                    string guid = (rek["guid"].ToString());
                    int lek_id = Convert.ToInt32(rek["pracownik"]);
                    
                    int stan_id = Convert.ToInt32(rek["stanowisko"]);
                    // A stanowisko of 0 is treated as 1, so it uses color_1.
                    if (stan_id == 0) stan_id = 1;
                    string opis = rek["opis"].ToString();
                    DateTime od = Convert.ToDateTime(rek["data_start"]);
                    // Characters 11-15 of the default date-time text, the hour and minute when it
                    // is written as yyyy-MM-dd HH:mm:ss.
                    string od_god = od.ToString().Substring(11, 5);
                    DateTime _do = Convert.ToDateTime(rek["data_stop"]);
                    // Duration in minutes, stored as czas and shown in the hover text.
                    int pret = (int)(_do - od).TotalMinutes;
                    int prac = Convert.ToInt32(rek["prac_rej"]);
                    // Each optional timestamp stays at DateTime.MinValue when its column is NULL
                    // or cannot be converted; the employee codes next to them are converted
                    // directly.
                    DateTime t_rej = DateTime.MinValue;
                    try
                    {
                        t_rej = Convert.ToDateTime(rek["time_rej"]);
                    }
                    catch
                    {
                        // ignored
                    }
                    int prac_SMS = Convert.ToInt32(rek["prac_SMS"]);
                    DateTime t_SMS = DateTime.MinValue;
                    try
                    {
                        t_SMS = Convert.ToDateTime(rek["time_SMS"]);
                    }
                    catch
                    {
                        // ignored
                    }
                    int prac_pot = Convert.ToInt32(rek["prac_pot"]);
                    DateTime t_pot = DateTime.MinValue;
                    try
                    {
                        t_pot = Convert.ToDateTime(rek["time_pot"]);
                    }
                    catch
                    {
                        // ignored
                    }
                    CV_pacjent kli = new CV_pacjent();
                    kli.kod = Convert.ToInt32(rek["pacjent"]);
                    kli.id = 0;
                    try
                    {
                        kli.id = Convert.ToInt32(rek["ktr_id"]);
                    }
                    catch
                    {
                        // ignored
                    }
                    kli.imie = rek["imie"].ToString();
                    kli.nazwisko = rek["nazwisko"].ToString();
                    kli.pesel = rek["pesel"].ToString();
                    // kli.data_ur keeps the fixed default when data_ur cannot be converted.
                    kli.data_ur = new DateTime(1899, 12, 31);
                    try
                    {
                        kli.data_ur = Convert.ToDateTime(rek["data_ur"]);
                    }
                    catch
                    {
                        // ignored
                    }
                    kli.kod_poczt = rek["kod_poczt"].ToString();
                    kli.miasto = rek["miasto"].ToString();
                    kli.adres = rek["adres"].ToString();
                    kli.komorka= rek["komorka"].ToString();
                    kli.email = rek["email"].ToString();
                    kli.zgoda_A = rek["zgoda_A"].ToString();
                    kli.zgoda_B = rek["zgoda_B"].ToString();
                    kli.zgoda_C = rek["zgoda_C"].ToString();
                    kli.zgoda_T = rek["zgoda_T"].ToString();
                    kli.zgoda_S = rek["zgoda_S"].ToString();
                    kli.zgoda_E = rek["zgoda_E"].ToString();
                    kli.zgoda_P = rek["zgoda_P"].ToString();
                    kli.zgoda_Z1 = rek["zgoda_Z1"].ToString();
                    kli.zgoda_Z2 = rek["zgoda_Z2"].ToString();
                    kli.imie2 = rek["imie2"].ToString();
                    kli.nazwisko2 = rek["nazwisko2"].ToString();
                    kli.pesel2 = rek["pesel2"].ToString();
                    kli.komorka2 = rek["komorka2"].ToString();
                    kli.email2 = rek["email2"].ToString();
                    kli.imie3 = rek["imie3"].ToString();
                    kli.nazwisko3 = rek["nazwisko3"].ToString();
                    kli.pesel3 = rek["pesel3"].ToString();
                    kli.komorka3 = rek["komorka3"].ToString();
                    kli.email3 = rek["email3"].ToString();
                    kli.leki = rek["leki"].ToString();
                    kli.uczulenia = rek["uczulenia"].ToString();
                    kli.inne = rek["inne"].ToString();
                    kli.info = rek["info"].ToString();
                    string opis2 = rek["opis"].ToString();
                    string status = rek["status"].ToString();
                    string status_z = rek["z_stat"].ToString();
                    string prc_imie = rek["pr_imie"].ToString();
                    string prc_nazw = rek["pr_nazwisko"].ToString();
                    int prc_czas = 0;
                    try
                    {
                        prc_czas = Convert.ToInt32(rek["pr_czas"]);
                    }
                    catch
                    {
                        // ignored
                    }
                    // Grid start on this column's day, so t_od is the number of minutes from
                    // day_start to the visit.
                    dt_grS = new DateTime(akt_d.Year, akt_d.Month, akt_d.Day, hh, mi, 0);
                    // Minutes are used directly as pixels; a visit that starts before day_start
                    // gets a negative top.
                    int t_od = (int)(od - dt_grS).TotalMinutes;
                    int t_do = (int)(_do - od).TotalMinutes;
                    int rodzaj_ = Convert.ToInt32(rek["prac_rej"]);
                    DateTime t_wiz = DateTime.MinValue;
                    try
                    {
                        t_wiz = Convert.ToDateTime(rek["time_rej"]);
                    }
                    catch
                    {
                        // ignored
                    }

                    CV_wizyta nn = new CV_wizyta();
                    nn.graf_id = graf_id;
                    nn.guid = guid;
                    nn.status = status;
                    nn.zlec_status = status_z;
                    nn.data_od = od;
                    nn.data_do = _do;
                    nn.czas = pret;
                    nn.pracownik = lek_id;
                    nn.stanowisko = stan_id;
                    nn.pr_imie = prc_imie;
                    nn.pr_nazwisko = prc_nazw;
                    nn.pacjent = kli;
                    nn.opis = opis2;
                    nn.typ = rek["typ"].ToString();
                    nn.rodzaj = rek["rodzaj"].ToString();
                    nn.telewizyta = rek["telewizyta"].ToString();
                    nn.time_rej = t_rej;
                    nn.prac_rej = rodzaj_;
                    nn.time_pot = t_pot;
                    nn.prac_pot = prac_pot;
                    nn.time_SMS = t_SMS;
                    nn.prac_SMS = prac_SMS;
                    // The visit panel is placed inside the column at its minute offset and with
                    // its duration as height.
                    Panel pnx = new Panel();
                    pnx.Top = t_od;
                    pnx.Height = t_do;
                    // Leaves 40 px so the stepped offsets of overlapping visits stay inside the
                    // column.
                    pnx.Width = pn.Width - 20 - 20 ;
                    // A visit starting above the lowest bottom so far moves 10 px further right;
                    // otherwise it goes back to 2. Example: 0-30 at 2, 15-45 at 12, 60-90 at 2
                    // again.
                    if (t_od < poz_t_od) licz_kol += 10;
                    else if (t_od >= poz_t_od) licz_kol = 2;
                    pnx.Left = licz_kol;
                    // Tracks the lowest bottom edge among the visits placed so far.
                    poz_t_od = Math.Max(pnx.Top + pnx.Height,poz_t_od);
                    pnx.BorderStyle = BorderStyle.FixedSingle;
                    // stan_id indexes the nine configured colours, from 1 for color_1 up to 9 for
                    // color_9.
                    pnx.BackColor = cv_proc.get_col(colors[stan_id-1]);
                    // Visits with status P (set by dk4_Click) get a 3D border.
                    if (status == "P") pnx.BorderStyle = BorderStyle.Fixed3D;
                    pn.Controls.Add(pnx);
                    pnx.BringToFront();
                    // The Tag carries the full CV_wizyta for the click, menu and hover handlers;
                    // both labels get the same Tag so that clicking the text behaves like clicking
                    // the panel.
                    pnx.Tag = nn;
                    pnx.MouseMove += pn_info_MouseMove;
                    pnx.MouseClick += pn_wizyta_MouseClick;
                    // The first line shows start time and patient name.
                    Label lb = new Label();
                    lb.Text = od_god + " " + kli.imie + " " + kli.nazwisko;
                    lb.Top = 1;
                    lb.Left = 1;
                    lb.ForeColor = Color.Black;
                    lb.AutoSize = true;
                    pnx.Controls.Add(lb);
                    lb.Tag = nn;
                    lb.MouseMove += lb_info_MouseMove;
                    lb.MouseClick += pn_wizyta_MouseClick;
                    Label lb2 = new Label();
                    lb2.Text = opis2;
                    // The description is placed directly under the first label.
                    lb2.Top = 1 + lb.Height;
                    lb2.Left = 1;
                    lb2.ForeColor = Color.DarkBlue;
                    lb2.AutoSize = true;
                    pnx.Controls.Add(lb2);
                    lb2.Tag = nn;
                    lb2.MouseMove += lb_info_MouseMove;
                    lb2.MouseClick += pn_wizyta_MouseClick;
                }

            }

            // Repaints the hour lines from obiekty, then shows the grid and the form again.
            pn_grafik.Refresh();
            pn_grafik.Visible = true;
            this.Visible = true;
        } // show_graf - end ...
        /// <summary>
        /// Tworzenie i wyświetlanie grafiki, cześć 2
        /// pomoc: http://csharphelper.com/blog/2016/07/draw-lines-more-easily-in-c/
        /// </summary>
        private void pn_grafik_Paint(object sender, PaintEventArgs e)
        {
            // L1 and L3 use a 2 px pen, L2 and L4 a 1 px pen; LB entries are drawn as text.
            Pen myp = new Pen(Color.Black, 2);
            // Disposes the Graphics of the paint event when the loop ends.
            using (Graphics gs = e.Graphics)
            {
                // obiekty holds only what the last show_graf built, so the painted lines always
                // match the current grid.
                for (int i = 0; i < obiekty.Count; i++)
                {
                    graf x = obiekty[i];
                    if (x.rodzaj == "L1")
                    {
                        myp = new Pen(Color.Black, 2);
                        gs.DrawLine(myp, x.left, x.top, x.left + x.width, x.top);
                    }
                    else if (x.rodzaj == "L2")
                    {
                        myp = new Pen(Color.Black, 1);
                        gs.DrawLine(myp, x.left, x.top, x.left + x.width, x.top);
                    }
                    else if (x.rodzaj == "L3")
                    {
                        myp = new Pen(Color.Black, 2);
                        // Full-width lines start 50 px to the right of their left value, i.e. at x
                        // 70, the edge of the first column.
                        gs.DrawLine(myp, x.left + 50, x.top, x.left + x.width, x.top);
                    }
                    else if (x.rodzaj == "L4")
                    {
                        myp = new Pen(Color.Black, 1);
                        gs.DrawLine(myp, x.left + 50, x.top, x.left + x.width, x.top);
                    }
                    else if (x.rodzaj.Substring(0, 2) == "LB")
                    {
                        // Hour labels (LBN) use 12 pt Arial and column headings (LBB) 14 pt.
                        int fs = x.rodzaj == "LBN" ? 12 : 14;
                        Font fn = new Font("Arial", fs);
                        myp = new Pen(Color.Black, 1);
                        gs.DrawString(x.tekst, fn, Brushes.Black, new PointF(x.left, x.top));
                    }
                }
            }
        } // pn_grafik_Paint - end .....
        /// <summary>
        /// zamknięcie okna klawiszem Esc
        /// </summary>
        private void Form_grafik_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Esc (char 27) closes the form from any child control.
            if (e.KeyChar == 27) Close();
        } // Form_grafik_KeyPress - end ...
        /// <summary>
        /// Zmiana czasu - real time
        /// </summary>
        private void Tm_Tick(object sender, EventArgs e)
        {
            // TimeOfDay text begins with hh:mm:ss, so the first 8 characters give the clock.
            lb_czas.Text = DateTime.Now.TimeOfDay.ToString().Substring(0, 8);
        } // Tm_Tick
        /// <summary>
        /// Zmiana głównego calendar
        /// </summary>
        private void mc_main_DateChanged(object sender, DateRangeEventArgs e)
        {
            // The new date is stored even during programmatic changes; ref_month and show_day run
            // only when stop_ref is false.
            DateTime dtS = ((MonthCalendar)(sender)).SelectionRange.Start;
            // From here on, both the extra calendars and the grid follow this date.
            akt_day = dtS;
            // Moving mc_main to another month realigns the following months via ref_month.
            if (!stop_ref)
            {
                ref_month();
                show_day();
            }
        } // mc_main_DateChanged - end ...
        /// <summary>
        /// wybór dnia w głównym calendar
        /// </summary>
        private void mc_main_DateSelected(object sender, DateRangeEventArgs e)
        {
            DateTime dtS = ((MonthCalendar)(sender)).SelectionRange.Start;
            // Selecting a day repaints the grid but does not realign the extra calendars.
            if (!stop_ref)
            {
                akt_day = dtS;
                show_day();
            }
        } // mc_main_DateSelected - end ...
        /// <summary>
        /// zmiana na jednym z calendar
        /// </summary>
        private void mc_DateChanged(object sender, DateRangeEventArgs e)
        {
            DateTime dtS = ((MonthCalendar)(sender)).SelectionRange.Start;
            // Picking a day in any extra calendar makes it the schedule day; it does not move
            // mc_main or the other calendars.
            if (!stop_ref)
            {
                akt_day = dtS;
                show_day();
            }
        } // mc_DateChanged - end ...
        /// <summary>
        /// wybór pracownika
        /// </summary>
        private void cmb_prac_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the kod column thanks to ValueMember; 0 means all staff.
            int idp = Convert.ToInt32(cmb_prac.SelectedValue);
            rob_user.kod = idp;
            // Default names for kod 0; they are replaced below when a real employee is found.
            rob_user.imie = "wszyscy pracownicy";
            rob_user.nazwisko = "";
            if (idp > 0)
            {
                // Looks up the chosen kod in tb_lek to get the names for the heading and title.
                DataRow[] drs = tb_lek.Select("kod=" + idp.ToString());
                if (drs.Length > 0)
                {
                    rob_user.imie = drs[0]["imie"].ToString();
                    rob_user.nazwisko = drs[0]["nazwisko"].ToString();
                }
            }
            this.Text = "GRAFIK - " + rob_user.imie + " " + rob_user.nazwisko;
            // Every change of the combo redraws the grid for rob_user.
            show_graf();
        } // cmb_prac_SelectedIndexChanged - end ....
        /// <summary>
        /// maksymalizacja, minimalizacja - default
        /// </summary>
        private void lb_max_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If the splitter has been moved from the saved distance, the link only maximises the
            // form; otherwise it toggles between Normal and Maximized.
            if (spc_grafik.SplitterDistance != this.main_spc_d)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                if (this.WindowState == FormWindowState.Normal)
                    this.WindowState = FormWindowState.Maximized;
                else
                    this.WindowState = FormWindowState.Normal;
            }
            // The grid height and splitter are always reset to the values saved by the last
            // show_graf.
            pn_grafik.Height = this.main_hgh;
            spc_grafik.SplitterDistance = this.main_spc_d;
            spc_grafik.FixedPanel = FixedPanel.Panel1;
        } // lb_max_LinkClicked - end ....
        /// <summary>
        /// panel slupka - mouse down 
        /// </summary>
        private void pn_slupek_MouseDown(object sender, MouseEventArgs e)
        {
            Panel my_pn = (Panel)(sender);
            // akt_x is measured from the grid's left edge by adding the column's Left; akt_y is
            // relative to the column.
            akt_x = e.X + my_pn.Left;
            // The click handlers turn akt_y into a time, so MouseDown must run before MouseClick.
            akt_y = e.Y;
        } // pn_slupek_MouseDown
        /// <summary>
        /// panel obecności - mouse down 
        /// </summary>
        private void pn_obec_MouseDown(object sender, MouseEventArgs e)
        {
            Panel my_pn = (Panel)(sender);
            // The availability block sits inside a column, so its Top is added to make akt_y
            // relative to the column, e.g. block top 60 and e.Y 15 give 75.
            akt_x = e.X + my_pn.Left + my_pn.Parent.Left;
            akt_y = e.Y + my_pn.Top;
        } // pn_obec_MouseDown
    
        /// <summary>
        /// pomoc informacyjna dotycząca zaznaczania wybranego obszaru - slupek
        /// </summary>
        private void pn_slupek_MouseMove(object sender, MouseEventArgs e)
        {
            Panel my_pn = (Panel)(sender);
            // The hover line spans the column minus 5 px on each side.
            pk_mysz.Width = my_pn.Width - 10;
            pk_mysz.Left = my_pn.Left + 5;
            // The column's top is at poz_base inside the grid, so adding it turns the column y
            // into a grid y.
            pk_mysz.Top = e.Y + poz_base - 1;
            pk_mysz.BringToFront();
            pk_mysz.BackColor = Color.Red;
            pk_mysz.Visible = true;
        } // pn_slupek_MouseMove - end...
        /// <summary>
        /// pomoc informacyjna dotycząca zaznaczania wybranego obszaru - obecnosci
        /// </summary>
        private void pn_obec_MouseMove(object sender, MouseEventArgs e)
        {
            Panel my_pn = (Panel)(sender);
            pk_mysz.Width = my_pn.Width - 10;
            pk_mysz.Left = my_pn.Left + 5 + my_pn.Parent.Left;
            // Adds the block's own Top as well, because e.Y is relative to the availability block.
            pk_mysz.Top = e.Y + poz_base + my_pn.Top - 1;
            pk_mysz.BringToFront();
            pk_mysz.BackColor = Color.Green;
            pk_mysz.Visible = true;
        } // pn_obec_MouseMove - end ...
        /// <summary>
        /// panel slupka
        /// </summary>
        private void pn_slupek_MouseClick(object sender, MouseEventArgs e)
        {
            // read_only blocks every click action on columns.
            if (read_only) return;
            Panel my_pn = (Panel)(sender);
            my_pn.ContextMenu = null;
            // lekarz
            string ss = ((Control)(sender)).Tag.ToString().PadRight(14);
            // Tag is the kod padded to six digits followed by yyyyMMdd; PadRight(14) keeps the
            // Substring calls within the string if it is shorter.
            string prc = ss.Substring(0, 6);
            string sdt = ss.Substring(6, 8);
            DateTime akt_dti = new DateTime(Convert.ToInt16(sdt.Substring(0, 4)),
                Convert.ToInt16(sdt.Substring(4, 2)), Convert.ToInt16(sdt.Substring(6, 2)));
            // The employee of the clicked column; in day mode it is the same for all seven
            // columns.
            int id_prc = Convert.ToInt32(prc);

            // Converts the column y from MouseDown into a time of day by adding a fixed 420
            // minutes. Example: akt_y 95 gives 515, that is 8 hours and 35 minutes.
            decimal supp_dec = (akt_y + 420);
            int h_of = (int)Math.Truncate(supp_dec / 60);
            int m_of = (int)(supp_dec - h_of * 60);

            // The left button opens a blank visit in form_wizyta; any other button offers to place
            // the remembered visit.
            if (e.Button == MouseButtons.Left)
            {
                CV_wizyta nw = new CV_wizyta();
                nw.data_od = new DateTime(akt_dti.Year, akt_dti.Month, akt_dti.Day,
                                             h_of, m_of, 0);
                nw.guid = "";
                nw.graf_id = 0;
                nw.pacjent = new CV_pacjent();
                nw.data_do = nw.data_od.AddMinutes(nw.czas);
                nw.pracownik = id_prc;
                nw.czas = 0;
                nw.stanowisko = 1;
                nw.opis = "";
                nw.typ = "P";
                nw.rodzaj = "K";
                nw.telewizyta = "N";
                // The dialog gets both connection strings, the parameter row, the draft visit, the
                // staff table and the logged-in user.
                form_wizyta fw = new form_wizyta(cs, cs_dod, rek_par1, nw, tb_lek, akt_user);
                fw.ShowDialog();
                // Redraws after the dialog closes, whatever the outcome.
                show_graf();
            }
            else
            {
                // Nothing is offered when no visit has been remembered since the last redraw.
                if (kop_wiz.graf_id == 0) return;
                DateTime dt_od = new DateTime(akt_dti.Year, akt_dti.Month, akt_dti.Day,
                    h_of, m_of, 0);
                // The new position takes the remembered visit's duration, patient and details but
                // the clicked employee and time.
                CV_wizyta wz = new CV_wizyta();
                wz.guid = kop_wiz.guid;
                wz.graf_id = kop_wiz.graf_id;
                wz.pacjent = kop_wiz.pacjent;
                wz.data_od = dt_od;
                wz.czas = kop_wiz.czas;
                wz.data_do = wz.data_od.AddMinutes(kop_wiz.czas);
                wz.pracownik = id_prc;
                wz.stanowisko = kop_wiz.stanowisko;
                wz.opis = kop_wiz.opis;
                wz.typ = kop_wiz.typ;
                wz.rodzaj = kop_wiz.rodzaj;
                wz.telewizyta = kop_wiz.telewizyta;
                // A context menu built for this click only.
                ContextMenu cm = new ContextMenu();
                MenuItem mn1 = new MenuItem();
                mn1.Tag = wz;
                mn1.Text = "Przenieś tutaj wizytę: [" + kop_wiz.data_od.ToString() + "] " + kop_wiz.pacjent.imie + " "
                    + kop_wiz.pacjent.nazwisko + ", PESEL: " + kop_wiz.pacjent.pesel;
                mn1.Click += dki1_Click;
                cm.MenuItems.Add(mn1);
                // graf_id is never 0 here, so the copy entry appears whenever it is positive.
                if (kop_wiz.graf_id > 0)
                {
                    cm.MenuItems.Add("-");
                    MenuItem mn2 = new MenuItem();
                    mn2.Tag = wz;
                    mn2.Text = "Umieść tutaj kopię wizyty: [" + kop_wiz.data_od.ToString()
                        + "] " + kop_wiz.pacjent.imie + " " + kop_wiz.pacjent.nazwisko
                        + ", PESEL: " + kop_wiz.pacjent.pesel;
                    mn2.Click += dki2_Click;
                    cm.MenuItems.Add(mn2);
                }
                // bez my_pn.ContextMenu = cm: Mono pokazuje ContextMenu kontrolki drugi raz po puszczeniu prawego przycisku
                cm.Show(my_pn, new Point(e.X, e.Y));
                // The grid is rebuilt after the menu call returns.
                show_graf();
            }

        } // pn_slupek_MouseClick - end ....
        /// <summary>
        /// panel obecności
        /// </summary>
        private void pn_obec_MouseClick(object sender, MouseEventArgs e)
        {
            // Same as pn_slupek_MouseClick, but for a click on an availability block.
            if (read_only) return;
            Panel my_pn = (Panel)(sender);
            my_pn.ContextMenu = null;
            // lekarz
            string ss = ((Control)(sender)).Tag.ToString().PadRight(14);
            string prc = ss.Substring(0, 6);
            string sdt = ss.Substring(6, 8);
            DateTime akt_dti = new DateTime(Convert.ToInt16(sdt.Substring(0, 4)),
                Convert.ToInt16(sdt.Substring(4, 2)), Convert.ToInt16(sdt.Substring(6, 2)));
            int id_prc = Convert.ToInt32(prc);

            // akt_y already includes the block's Top from pn_obec_MouseDown, so the same
            // 420-minute conversion gives the time within the column.
            decimal supp_dec = (akt_y + 420);
            int h_of = (int)Math.Truncate(supp_dec / 60);
            int m_of = (int)(supp_dec - h_of * 60);

            if (e.Button == MouseButtons.Left)
            {
                CV_wizyta nw = new CV_wizyta();
                nw.data_od = new DateTime(akt_dti.Year, akt_dti.Month, akt_dti.Day,
                                             h_of, m_of, 0);
                // The draft visit starts and ends at the clicked time; other fields keep their
                // CV_wizyta defaults.
                nw.data_do = nw.data_od;
                nw.pracownik = id_prc;
                nw.stanowisko = 1;
                nw.typ = "P";
                nw.rodzaj = "K";
                nw.telewizyta = "N";
                form_wizyta fw = new form_wizyta(cs, cs_dod, rek_par1, nw, tb_lek, akt_user);
                fw.ShowDialog();
                show_graf();
            }
            else
            {
                // The right-click path is the same as for empty column space.
                if (kop_wiz.graf_id == 0) return;
                DateTime dt_od = new DateTime(akt_dti.Year, akt_dti.Month, akt_dti.Day,
                    h_of, m_of, 0);
                CV_wizyta wz = new CV_wizyta();
                wz.guid = kop_wiz.guid;
                wz.graf_id = kop_wiz.graf_id;
                wz.pacjent = kop_wiz.pacjent;
                wz.data_od = dt_od;
                wz.czas = kop_wiz.czas;
                wz.data_do = wz.data_od.AddMinutes(kop_wiz.czas);
                wz.pracownik = id_prc;
                wz.stanowisko = kop_wiz.stanowisko;
                wz.opis = kop_wiz.opis;
                wz.typ = kop_wiz.typ;
                wz.rodzaj = kop_wiz.rodzaj;
                wz.telewizyta = kop_wiz.telewizyta;
                ContextMenu cm = new ContextMenu();
                MenuItem mn1 = new MenuItem();
                mn1.Tag = wz;
                mn1.Text = "Przenieś tutaj wizytę: [" + kop_wiz.data_od.ToString() + "] " + kop_wiz.pacjent.imie + " "
                    + kop_wiz.pacjent.nazwisko + ", PESEL: " + kop_wiz.pacjent.pesel;
                mn1.Click += dki1_Click;
                cm.MenuItems.Add(mn1);
                if (kop_wiz.graf_id > 0)
                {
                    cm.MenuItems.Add("-");
                    MenuItem mn2 = new MenuItem();
                    mn2.Tag = wz;
                    mn2.Text = "Umieść tutaj kopię wizyty: [" + kop_wiz.data_od.ToString()
                        + "] " + kop_wiz.pacjent.imie + " " + kop_wiz.pacjent.nazwisko
                        + ", PESEL: " + kop_wiz.pacjent.pesel;
                    mn2.Click += dki2_Click;
                    cm.MenuItems.Add(mn2);
                }
                // bez my_pn.ContextMenu = cm: Mono pokazuje ContextMenu kontrolki drugi raz po puszczeniu prawego przycisku
                cm.Show(my_pn, new Point(e.X, e.Y));
                show_graf();
            }

        } // pn_obec_MouseClick - end ....
        /// <summary>
        /// przeniesienie na nowy termin
        /// </summary>
        private void dki1_Click(object sender, EventArgs e)
        {
            // The menu item's Tag holds the visit rebuilt for the new slot.
            CV_wizyta nn = (CV_wizyta)(((MenuItem)(sender)).Tag);
            string ss;
            // Moves the existing row: only employee, start, stop and the update audit fields
            // change; graf_id and guid stay, so the visit's order link through guid is kept.
            ss = "UPDATE CV_GRAFIK SET ";
            ss += "pracownik=" + nn.pracownik.ToString() + ", ";
            ss += "data_start=\'" + nn.data_od.ToString() + "\', ";
            ss += "data_stop=\'" + nn.data_do.ToString() + "\', ";
            ss += "time_upd=\'" + DateTime.Now.ToString() + "\', ";
            ss += "prac_upd=" + akt_user.kod.ToString() + " ";
            ss += "WHERE graf_id=" + nn.graf_id.ToString();
            // open control
            try
            {
                // Open errors are ignored; without an open connection no update is made, but the
                // grid is still redrawn.
                sc.Open();
            }
            catch
            {
                // ignored
            }
            if (sc.State == ConnectionState.Open)
            {
                MySqlCommand cmm = new MySqlCommand(ss, sc);
                cmm.ExecuteNonQuery();
            }
            // Closed after the write; the redraw that follows opens it again.
            sc.Close();
            show_graf();
        } // dki1_Click - end .....
        /// <summary>
        /// kopia 
        /// </summary>
        private void dki2_Click(object sender, EventArgs e)
        {
            CV_wizyta nn = (CV_wizyta)(((MenuItem)(sender)).Tag);
            // Copies the visit as a new row, then redraws.
            new_wpis(nn);
            show_graf();


        } // dki2_Click - end .....
        /// <summary>
        /// tworzenie nowego wpisu
        /// </summary>
        /// <param name="wiz">dane wizyty</param>
        private void new_wpis(CV_wizyta wiz)
        {
            // The copy gets a fresh guid, so it has no link to the original's order in
            // CV_ZLECENIA.
            string ss_guid = Guid.NewGuid().ToString();
            DateTime dt = DateTime.Now;
            DateTime dt_od = wiz.data_od;
            DateTime dt_do = wiz.data_do;
            string ss;
            ss = "INSERT INTO CV_GRAFIK (pacjent, pracownik, stanowisko, ";
            ss += "data_start, data_stop, opis, guid, ";
            ss += "time_rej, prac_rej, typ, rodzaj, telewizyta) VALUES ";
            // Numbers and dates are put into the SQL text; the text fields go in as parameters.
            // status is not written.
            ss += "(" + wiz.pacjent.kod.ToString() + ", " + wiz.pracownik.ToString() + ", " + wiz.stanowisko.ToString() + ", ";
            ss += "\'" + dt_od.ToString() + "\', \'" + dt_do.ToString() + "\', @opis, @guid, ";
            ss += "\'" + dt.ToString() + "\', " + akt_user.kod.ToString() + ", @typ, @rodzaj, @telewizyta)";
            MySqlCommand cmm = new MySqlCommand(ss, sc);
            // Null text fields are sent as empty strings.
            cmm.Parameters.AddWithValue("@opis", wiz.opis ?? "");
            cmm.Parameters.AddWithValue("@guid", ss_guid);
            cmm.Parameters.AddWithValue("@typ", wiz.typ ?? "");
            cmm.Parameters.AddWithValue("@rodzaj", wiz.rodzaj ?? "");
            cmm.Parameters.AddWithValue("@telewizyta", wiz.telewizyta ?? "");
            // open control
            try
            {
                sc.Open();
            }
            catch
            {
                // ignored
            }
            // Nothing is inserted if the connection cannot be opened.
            if (sc.State == ConnectionState.Open)
            {
                try
                {
                    cmm.ExecuteNonQuery();
                }
                catch
                {
                    // On a failed insert, the SQL text is shown in a message box.
                    MessageBox.Show(ss);
                }
            }
            sc.Close();
        } // new_wpis- end .....
        /// <summary>
        /// panel wizyty
        /// </summary>
        private void pn_wizyta_MouseClick(object sender, MouseEventArgs e)
        {
            // read_only blocks editing from visit panels too.
            if (read_only) return;
            Control my_pn = (Control)(sender);
            my_pn.ContextMenu = null;
            // The CV_wizyta is taken from the clicked panel or label.
            CV_wizyta wz = (CV_wizyta)((Control)(sender)).Tag;
            if (e.Button == MouseButtons.Left)
            {
                string aa = wz.data_od.ToString();
                // Doctors (lekarz T) activate visits and open orders; reception (recepcja T) edits
                // visits; other users get nothing from a left click.
                if (akt_user.lekarz == "T")
                {
                    // Looks up any order linked to this visit's guid; zlecenie 0 means there is
                    // none.
                    var zlc = ask_status(wz.guid, 0);
                    string zl_status = zlc.status;
                    int zlecenie = zlc.zlecenie;
                    // A visit of another employee needs an extra confirmation before the doctor
                    // may act on it.
                    bool to_dla_mnie = wz.pracownik == akt_user.kod;
                    bool na_sile = false;
                    if (to_dla_mnie == false)
                    {
                        if (MessageBox.Show("Ta wizyta jest przypisana do innego pracownika, aktywować mimo to?",
                            "Wiesz co robisz?!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            na_sile = true;
                        }
                    }
                    // Creates an order only when the visit has none and the doctor confirms.
                    if ((to_dla_mnie || na_sile) && zlecenie == 0)
                    {
                        if (MessageBox.Show("Czy na pewno chcesz aktywować wizytę?", "NOWE ZLECENIE",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // zl_status was read before new_zlec ran, so on the click that creates
                            // the order it is still NULL and the order form is not opened then.
                            zlecenie = new_zlec(wz.guid, akt_user);
                        }
                    }
                    

                    // The order form opens only for an existing order whose status is NEW.
                    if ((to_dla_mnie || na_sile) && zlecenie > 0 && zl_status == "NEW")
                    {
                        form_zlecenie frz = new form_zlecenie(cs, cs_dod, rek_par1, wz, zlecenie, tb_lek, akt_user);
                        frz.ShowDialog();
                        show_graf();
                        return;
                    }
                } // if (akt_user - end .....

                else if (akt_user.recepcja == "T")
                {
                    // Reception may edit a visit only while no order exists for it.
                    var zlc = ask_status(wz.guid, 0);
                    int zlecenie = zlc.zlecenie;
                    // Any linked order makes the visit read-only for reception.
                    if (zlecenie > 0)
                    {
                        MessageBox.Show("Ta wizyta została już aktywowana - edycja niedostępna", "Nic z tego...",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Edits the visit in form_wizyta, then redraws.
                    form_wizyta frw = new form_wizyta(cs, cs_dod, rek_par1, wz, tb_lek, akt_user);
                    frw.ShowDialog();
                    show_graf();
                    return;
                } // else if (aku - end .....
            } // if (e.Button)
            else if (e.Button == MouseButtons.Right)
            {
                // The menu always offers edit, remember and delete.
                ContextMenu cm = new ContextMenu();
                MenuItem cm1 = new MenuItem();
                cm1.Tag = wz;
                cm1.Text = "Edycja wizyty: " + wz.pacjent.imie.ToString() + " " + wz.pacjent.nazwisko + ", data: "
                    + wz.data_od.ToString("yyyy-MM-dd HH:mm");
                cm1.Click += dk1_Click;
                cm.MenuItems.Add(cm1);
                MenuItem cm2 = new MenuItem();
                cm2.Tag = wz;
                cm2.Text = "Zapamiętaj wizytę (w celu powtórzenia lub przeniesienia)";
                cm2.Click += dk2_Click;
                cm.MenuItems.Add(cm2);
                // Confirming and printing the consent card are offered only while the visit status
                // is empty, so they disappear once dk4_Click sets P.
                if (wz.status.Length == 0)
                {
                    MenuItem cm4 = new MenuItem();
                    cm4.Tag = wz;
                    cm4.Text = "Ustaw status 'wizyta potwierdzona' ";
                    cm4.Click += dk4_Click;
                    cm.MenuItems.Add(cm4);
                    MenuItem cm5 = new MenuItem();
                    cm5.Tag = wz;
                    cm5.Text = "Wydrukuj kartę zgód pacjenta";
                    cm5.Click += dk5_Click;
                    cm.MenuItems.Add(cm5);
                }
                // A separator keeps the delete entry apart from the others.
                cm.MenuItems.Add("-");
                MenuItem cm3 = new MenuItem();
                cm3.Tag = wz;
                cm3.Text = "Usuń wizytę z grafika";
                cm3.Click += dk3_Click;
                cm.MenuItems.Add(cm3);
                // bez my_pn.ContextMenu = cm: Mono pokazuje ContextMenu kontrolki drugi raz po puszczeniu prawego przycisku
                cm.Show(my_pn, new Point(e.X, e.Y));



            } // else if (e.Button)
        } // pn_wizyta_MouseClick - end ....
        /// <summary>
        /// jaki jest status zlecenia
        /// </summary>
        /// <param name="gd"> guid wizyty </param>
        private CV_zlecenie ask_status(string gd, int zl)
        {
            // Starts empty; status becomes NULL below when no order is found.
            CV_zlecenie zlc = new CV_zlecenie();
            string ss;
            ss = "SELECT * FROM CV_ZLECENIA WHERE guid=@guid";
            // A positive zl looks up by order number instead of by the visit's guid.
            if (zl > 0)
            {
                ss = "SELECT * FROM CV_ZLECENIA WHERE zlecenie=" + zl.ToString();
            }
            // open control
            try
            {
                sc.Open();
            }
            catch
            {
                // ignored
            }
            if (sc.State == ConnectionState.Open)
            {
                MySqlCommand cm = new MySqlCommand(ss, sc);
                // The guid parameter is added in both cases; the query by order number does not
                // use it.
                cm.Parameters.AddWithValue("@guid", gd ?? "");
                MySqlDataReader rs = cm.ExecuteReader();
                // Only the first matching order row is read.
                if (rs.Read())
                {
                    zlc.guid = gd;
                    zlc.zlecenie = Convert.ToInt32(rs["zlecenie"]);
                    zlc.data_od = Convert.ToDateTime(rs["data_start"]);
                    zlc.status = rs["status"].ToString();
                }
                rs.Close();
                rs.Dispose();
            }
            sc.Close();
            // A found order is reloaded in full through cv_proc.get_zlc, replacing the fields read
            // here.
            if (zlc.zlecenie > 0)
            {
                zlc = cv_proc.get_zlc(zlc.zlecenie, cs);
            }
            else
            {
                // NULL is the status callers see when no order exists.
                zlc.status = "NULL";
            }
            return zlc;

        } // ask_status - end ....
        /// <summary>
        /// new_zlec
        /// </summary>
        private int new_zlec(string gd, CV_user aku)
        {
            // Reads the visit again by guid through cv_proc.get_wiz, so the order gets that
            // record's patient, employee and position.
            CV_wizyta wiz = cv_proc.get_wiz(gd, cs);
            DateTime dt = DateTime.Now;
            string ss;
            // The new order starts with status NEW, with both its start and registration time set
            // to now.
            ss = "INSERT INTO CV_ZLECENIA (";
            ss += "guid, pacjent, pracownik, stanowisko, data_start, time_rej, prac_rej, status) VALUES (";
            ss += "@guid, " + wiz.pacjent.kod.ToString() + ", " + wiz.pracownik.ToString() + ", ";
            ss += wiz.stanowisko.ToString() + ", \'" + dt.ToString() + "\', ";
            ss += "\'" + dt.ToString() + "\', " + aku.kod.ToString() + ", \'NEW\')";
            CV_zlecenie nw = new CV_zlecenie();
            // open control
            try
            {
                sc.Open();
            }
            catch
            {
                // ignored
            }
            if (sc.State == ConnectionState.Open)
            {

                MySqlCommand cmm = new MySqlCommand(ss, sc);
                cmm.Parameters.AddWithValue("@guid", wiz.guid ?? "");
                cmm.ExecuteNonQuery();
                nw.zlecenie = (int)(cmm.LastInsertedId);

            }
            sc.Close();
            // Callers treat a return above 0 as a created order.
            return nw.zlecenie;
        } // new_zlec - end ....
        /// <summary>
        /// menu 1, edycja
        /// </summary>
        private void dk1_Click(object sender, EventArgs e)
        {
            CV_wizyta wz = (CV_wizyta)(((MenuItem)(sender)).Tag);
            string aa = wz.data_od.ToString();
            // Edits the visit in a modal dialog.
            form_wizyta wzz = new form_wizyta(cs, cs_dod, rek_par1, wz, tb_lek, akt_user);
            wzz.ShowDialog();
            // The remembered visit is cleared after editing.
            kop_wiz = new CV_wizyta();
            show_graf();
        } // dk1_Click - end ....
        /// <summary>
        /// zapamiętanie wizyty
        /// </summary>
        private void dk2_Click(object sender, EventArgs e)
        {
            CV_wizyta wz = (CV_wizyta)(((MenuItem)(sender)).Tag);
            // Stores a reference for the column right-click menus; nothing is redrawn, so it lasts
            // until the next show_graf.
            kop_wiz = wz;

        } // dk2_Click - end ....
        /// <summary>
        /// usunięcie wizyty
        /// </summary>
        private void dk3_Click(object sender, EventArgs e)
        {
            CV_wizyta wz = (CV_wizyta)(((MenuItem)(sender)).Tag);
            string ttt = "Pacjent: " + wz.pacjent.imie.ToString() + " " + wz.pacjent.nazwisko
                + ", data: " + wz.data_od.ToString("yyyy-MM-dd HH:mm");
            string s0 = "Czy rzeczywiście chcesz usunąć zapis: " + wz.pacjent.imie.ToString()
                + " " + wz.pacjent.nazwisko + " [" + wz.pacjent.pesel + "]?";
            // Confirmation defaults to No, and unsaved visits (graf_id 0) are never deleted.
            if (wz.graf_id > 0 && MessageBox.Show(s0, ttt, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
            {
                // A soft delete: status X with audit fields. graf_one filters X out of the grid,
                // while get_pacjent_info still lists it as cancelled.
                string ss_tx = "UPDATE CV_GRAFIK SET ";
                ss_tx += "status=\'X\', ";
                ss_tx += "time_sks=\'" + DateTime.Now.ToString() + "\', ";
                ss_tx += "prac_sks=" + akt_user.kod.ToString() + " ";
                ss_tx += "WHERE graf_id=" + wz.graf_id.ToString();
                // open control
                try
                {
                    sc.Open();
                }
                catch
                {
                    // ignored
                }
                if (sc.State == ConnectionState.Open)
                {
                    MySqlCommand cmm = new MySqlCommand(ss_tx, sc);
                    cmm.ExecuteNonQuery();
                }
                sc.Close();
                show_graf();
            }
            // The remembered visit is cleared even when the deletion is declined.
            kop_wiz = new CV_wizyta();
        } // dk3_Click - end ....
        /// <summary>
        /// status - 'wizyta potwierdzona'
        /// </summary>
        private void dk4_Click(object sender, EventArgs e)
        {
            CV_wizyta wz = (CV_wizyta)(((MenuItem)(sender)).Tag);
            string ttt = "Pacjent: " + wz.pacjent.imie.ToString() + " " + wz.pacjent.nazwisko
                + ", data: " + wz.data_od.ToString("yyyy-MM-dd HH:mm");
            string s0 = "Czy rzeczywiście chcesz potwierdzić wizytę: " + wz.pacjent.imie.ToString()
                + " " + wz.pacjent.nazwisko + " [" + wz.pacjent.pesel + "]?";
            // Same guard as deletion: a saved visit and a confirmation that defaults to No.
            if (wz.graf_id > 0 && MessageBox.Show(s0, ttt, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
            {
                // Status P marks the visit as confirmed; its panel then gets a 3D border and loses
                // the confirm and print menu entries.
                string ss_tx = "UPDATE CV_GRAFIK SET ";
                ss_tx += "status=\'P\', ";
                ss_tx += "time_pot=\'" + DateTime.Now.ToString() + "\', ";
                ss_tx += "prac_pot=" + akt_user.kod.ToString() + " ";
                ss_tx += "WHERE graf_id=" + wz.graf_id.ToString();
                // open control
                try
                {
                    sc.Open();
                }
                catch
                {
                    // ignored
                }
                if (sc.State == ConnectionState.Open)
                {
                    MySqlCommand cmm = new MySqlCommand(ss_tx, sc);
                    cmm.ExecuteNonQuery();
                }
                sc.Close();
                show_graf();
            }
            // The remembered visit is cleared whether or not the confirmation went ahead.
            kop_wiz = new CV_wizyta();

        } // dk4_Click - end ....
        /// <summary>
        /// Prints the consent card through cv_proc.dr_zgoda after a confirmation that defaults to
        /// No, then stamps the patient row with time_rdr and prac_rdr; the grid is not redrawn.
        /// </summary>
        private void dk5_Click(object sender, EventArgs e)
        {
            CV_wizyta wz = (CV_wizyta)(((MenuItem)(sender)).Tag);
            string ttt = "Pacjent: " + wz.pacjent.imie.ToString() + " " + wz.pacjent.nazwisko
                + ", data: " + wz.data_od.ToString("yyyy-MM-dd HH:mm");
                
            string s0 = "Wydrukować kartę zgód na przetwarzanie danych: " + wz.pacjent.imie.ToString()
                + " " + wz.pacjent.nazwisko + " [" + wz.pacjent.pesel + "]?";
            if (wz.graf_id > 0 && MessageBox.Show(s0, ttt, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
            {
                // Printing runs before the update, so the patient row is stamped only after
                // cv_proc.dr_zgoda returns.
                cv_proc.dr_zgoda( cs, rek_par1, akt_user, wz.pacjent);
                
                // Records when and by whom the card was printed, on the patient rather than on the
                // visit.
                string ss_tx = "UPDATE CV_PACJENT SET ";                
                ss_tx += "time_rdr=\'" + DateTime.Now.ToString() + "\', ";
                ss_tx += "prac_rdr=" + akt_user.kod.ToString() + " ";
                ss_tx += "WHERE kod=" + wz.pacjent.kod.ToString();
                // open control
                try
                {
                    sc.Open();
                }
                catch
                {
                    // ignored
                }
                if (sc.State == ConnectionState.Open)
                {
                    MySqlCommand cmm = new MySqlCommand(ss_tx, sc);
                    cmm.ExecuteNonQuery();
                }
                sc.Close();
                
            }


        } // dk5_Click - end ....
        /// <summary>
        /// informacja dodatkowa
        /// </summary>
        private void pn_info_MouseMove(object sender, MouseEventArgs e)
        {
            // Tooltip and side panel for a visit panel; lb_info_MouseMove does the same for the
            // labels inside it.
            Panel my_pn = (Panel)(sender);
            CV_wizyta wz = (CV_wizyta)(my_pn.Tag);

            int bl_prc = wz.pracownik;
            string opsi = wz.opis;
            string st_zl = "oczekiwanie na realizację";
            // Translates the order status joined as z_stat; an empty or unknown status reads as
            // waiting for completion.
            if (wz.zlec_status == "NEW")
                st_zl = "zlecenie w toku";
            if (wz.zlec_status == "OLD")
                st_zl = "zlecenie zamknięte";
            if (wz.zlec_status == "SKS")
                st_zl = "zlecenie skasowane";
            if (wz.zlec_status == "DEL")
                st_zl = "zlecenie skasowane";
            string ss = "";
            ss += "GODZINA: " + wz.data_od.ToString() + " > " + wz.czas.ToString() + " minut" + Environment.NewLine;
            ss += "LEKARZ: [" + bl_prc.ToString() + "] " + wz.pr_imie + " " + wz.pr_nazwisko + Environment.NewLine;
            ss += "PACJENT: [" + wz.pacjent.kod.ToString() + "] " + wz.pacjent.imie + " "
                                    + wz.pacjent.nazwisko + Environment.NewLine;
            ss += "OPIS: " + wz.opis + Environment.NewLine;
            ss += "STATUS: " + st_zl + Environment.NewLine;
            ss += "ZAREJESTROWANO: " + wz.time_rej.ToString() + " przez: "
                   + wz.prac_rej.ToString() + Environment.NewLine;
            ss += "POWIADOMIENIE SMS: " +
                (wz.prac_SMS == 0 ? "nie wysłano" : "wysłano dnia: " + wz.time_SMS.ToString())
                   + Environment.NewLine;
            ss += "POTWIERDZENIE: " +
                (wz.prac_pot == 0 ? "brak" : "zarejestrowano dnia: " + wz.time_pot.ToString())
                + " przez: " + wz.prac_pot.ToString()
                   + Environment.NewLine;
            ss += Environment.NewLine;

            // The tooltip appears after 100 ms and stays up to 10 seconds.
            tooltp.AutoPopDelay = 10000;
            tooltp.InitialDelay = 100;
            tooltp.ReshowDelay = 100;
            tooltp.SetToolTip(my_pn, ss);
            // The helpers set ref_info when they reload, so the text box is rebuilt only when the
            // employee or the patient has changed.
            ref_info = false;
            // akt_prc and akt_pacjent cache the last ones loaded; both start at 0, so an employee
            // or patient with kod 0 is not loaded on the first hover.
            if (bl_prc != akt_prc)
            {
                get_prc_info(bl_prc);
            }
            if (wz.pacjent.kod != akt_pacjent)
            {
                get_pacjent_info(wz.pacjent);
            }
            // Rebuilds rt_info with yellow headings over the cached patient visits and employee
            // absences.
            if (ref_info)
            {
                string brk = Environment.NewLine;
                rt_info.Text = "";
                // cv_proc.AppendText takes the text box, text, foreground, background and font for
                // each block.
                cv_proc.AppendText(rt_info, "Informacje o pacjencie ("
                    + wz.pacjent.imie + " " + wz.pacjent.nazwisko +")" + brk,
                    Color.Black, Color.Yellow, new Font("Arial", 9, FontStyle.Regular));
                cv_proc.AppendText(rt_info, akt_pacjent_info + brk,
                    Color.Black, Color.White, new Font("Arial", 9, FontStyle.Regular));
                cv_proc.AppendText(rt_info, "Informacje o lekarzu ("
                    + wz.pr_imie + " " + wz.pr_nazwisko + ")" + brk,
                    Color.Black, Color.Yellow, new Font("Arial", 9, FontStyle.Regular));
                cv_proc.AppendText(rt_info, akt_prc_info,
                    Color.Black, Color.White, new Font("Arial", 9, FontStyle.Regular));
            }


        } // pn_info_MouseMove - end ....
        /// <summary>
        /// Same as pn_info_MouseMove but for the labels on a visit panel, so hovering over the text
        /// still updates the tooltip and the side panel.
        /// </summary>
        private void lb_info_MouseMove(object sender, MouseEventArgs e)
        {
            Label my_pn = (Label)(sender);
            CV_wizyta wz = (CV_wizyta)(my_pn.Tag);

            int bl_prc = wz.pracownik;
            string opsi = wz.opis;
            string st_zl = "oczekiwanie na realizację";
            if (wz.zlec_status == "NEW")
                st_zl = "zlecenie w toku";
            if (wz.zlec_status == "OLD")
                st_zl = "zlecenie zamknięte";
            if (wz.zlec_status == "SKS")
                st_zl = "zlecenie skasowane";
            if (wz.zlec_status == "DEL")
                st_zl = "zlecenie skasowane";
            string ss = "";
            ss += "GODZINA: " + wz.data_od.ToString() + " > " + wz.czas.ToString() + " minut" + Environment.NewLine;
            ss += "LEKARZ: [" + bl_prc.ToString() + "] " + wz.pr_imie + " " + wz.pr_nazwisko + Environment.NewLine;
            ss += "PACJENT: [" + wz.pacjent.kod.ToString() + "] " + wz.pacjent.imie + " "
                                    + wz.pacjent.nazwisko + Environment.NewLine;
            ss += "OPIS: " + wz.opis + Environment.NewLine;
            ss += "STATUS: " + st_zl + Environment.NewLine;
            ss += "ZAREJESTROWANO: " + wz.time_rej.ToString() + " przez: "
                   + wz.prac_rej.ToString() + Environment.NewLine;
            ss += "POWIADOMIENIE SMS: " + 
                (wz.prac_SMS==0?"nie wysłano" : "wysłano dnia: " + wz.time_SMS.ToString())
                   + Environment.NewLine;
            ss += "POTWIERDZENIE: " + 
                (wz.prac_pot==0? "brak" : "zarejestrowano dnia: " + wz.time_pot.ToString())
                + " przez: " + wz.prac_pot.ToString()
                   + Environment.NewLine;
            ss += Environment.NewLine;

            tooltp.AutoPopDelay = 10000;
            tooltp.InitialDelay = 100;
            tooltp.ReshowDelay = 100;
            tooltp.SetToolTip(my_pn, ss);
            ref_info = false;
            if (bl_prc != akt_prc)
            {
                get_prc_info(bl_prc);
            }
            if (wz.pacjent.kod != akt_pacjent)
            {
                get_pacjent_info(wz.pacjent);
            }
            if (ref_info)
            {
                string brk = Environment.NewLine;
                rt_info.Text = "";
                cv_proc.AppendText(rt_info, "Informacje o pacjencie ("
                    + wz.pacjent.imie + " " + wz.pacjent.nazwisko +")" + brk,
                    Color.Black, Color.Yellow, new Font("Arial", 9, FontStyle.Regular));
                cv_proc.AppendText(rt_info, akt_pacjent_info + brk,
                    Color.Black, Color.White, new Font("Arial", 9, FontStyle.Regular));
                cv_proc.AppendText(rt_info, "Informacje o lekarzu ("
                    + wz.pr_imie + " " + wz.pr_nazwisko + ")" + brk,
                    Color.Black, Color.Yellow, new Font("Arial", 9, FontStyle.Regular));
                cv_proc.AppendText(rt_info, akt_prc_info,
                    Color.Black, Color.White, new Font("Arial", 9, FontStyle.Regular));
            }


        } // lb_info_MouseMove - end ....
        /// <summary>
        /// pobieranie informacji dodatkowych o lekarzu
        /// </summary>
        /// <param name="prc">kod lekarza</param>
        private void get_prc_info(int prc)
        {
            // Records which employee the cached text belongs to and marks the side panel for a
            // rebuild.
            akt_prc = prc;
            // Tells the hover handler that rt_info must be rebuilt.
            ref_info = true;
            // The window runs from the first day of the current year to one year from now, as
            // shown in the group box title.
            DateTime dt = new DateTime(DateTime.Now.Year, 1, 1);
            DateTime dt2 = DateTime.Now.AddYears(1);
            DataTable dr = new DataTable();
            // open control
            try
            {
                sc.Open();
            }
            catch
            {
                // ignored
            }
            if (sc.State == ConnectionState.Open)
            {
                string ss;
                // Absences of kind P not marked DEL whose range starts before the end of the
                // window or ends after its start.
                ss = "SELECT * FROM CV_PRA_DAYS ";
                ss += "WHERE kod=" + prc.ToString() + " AND rodzaj='P' AND status<>'DEL' ";
                ss += "AND (data_od<\'" + dt2.ToShortDateString() + "\' ";
                ss += "OR data_do>\'" + dt.ToShortDateString() + "\') ";
                MySqlDataAdapter cm = new MySqlDataAdapter(ss, sc);
                cm.Fill(dr);
            }
            // Each row becomes one URLOP line with its from and to dates.
            akt_prc_info = "";
            for (int i = 0; i < dr.Rows.Count; i++)
            {
                DataRow rek = dr.Rows[i];
                akt_prc_info += "URLOP: " + Convert.ToDateTime(rek["data_od"]).ToShortDateString() +
                    " do: " + Convert.ToDateTime(rek["data_do"]).ToShortDateString();
                akt_prc_info += Environment.NewLine;
            }
        } // get_prc_info - end ...
        /// <summary>
        /// pobieranie informacji o pacjencie
        /// </summary>
        /// <param name="pcj">dane pacjeta</param>
        private void get_pacjent_info(CV_pacjent pcj)
        {
            // Records which patient the cached text belongs to and marks the side panel for a
            // rebuild.
            akt_pacjent = pcj.kod;
            ref_info = true;
            DateTime dt = new DateTime(DateTime.Now.Year, 1, 1);
            DateTime dt2 = DateTime.Now.AddYears(1);
            DataTable dr = new DataTable();
            // open control
            try
            {
                sc.Open();
            }
            catch
            {
                // ignored
            }
            if (sc.State == ConnectionState.Open)
            {
                string ss;
                // The patient's visits in the same window; only status DEL is excluded, so
                // cancelled (X) visits are still listed.
                ss = "SELECT * FROM CV_GRAFIK ";
                ss += "WHERE pacjent=" + pcj.kod.ToString() + " AND status<>'DEL' ";
                ss += "AND (data_start<\'" + dt2.ToShortDateString() + "\' ";
                ss += "OR data_stop>\'" + dt.ToShortDateString() + "\') ";
                MySqlDataAdapter cm = new MySqlDataAdapter(ss, sc);
                cm.Fill(dr);
            }
            akt_pacjent_info = "";
            
            // One line per visit with start and end, extended with who confirmed it and when for
            // status P, or who cancelled it and when for status X.
            for (int i = 0; i < dr.Rows.Count; i++)
            {
                DataRow rek = dr.Rows[i];
                string statya = rek["status"].ToString();
                int jka = Convert.ToInt32(rek["prac_sks"]);
                DateTime kia = DateTime.MinValue;
                try
                {
                    kia = Convert.ToDateTime(rek["time_sks"]);
                } catch
                {
                    // ignored
                }
                int jkp = Convert.ToInt32(rek["prac_pot"]);
                DateTime kip = DateTime.MinValue;
                try
                {
                    kip = Convert.ToDateTime(rek["time_pot"]);
                } catch
                {
                    // ignored
                }
                // Unreadable audit times stay at DateTime.MinValue and are printed as such.
                akt_pacjent_info += "WIZYTA: " + Convert.ToDateTime(rek["data_start"]).ToString("yyyy-MM-dd HH:mm")
                    + " do: " + Convert.ToDateTime(rek["data_stop"]).ToString("yyyy-MM-dd HH:mm");
                if (statya == "P")
                {
                    akt_pacjent_info += " - potwierdzona przez (" + jkp.ToString()
                                                + ") w dniu: " + kip.ToString();
                }
                if (statya == "X")
                {
                    akt_pacjent_info += " - anulowana przez (" + jka.ToString()
                                                + ") w dniu: " + kia.ToString();
                }
                akt_pacjent_info += Environment.NewLine;
            }
        } // get_pacjent_info - end ...
        /// <summary>
        /// ustawianie czerwonego paska
        /// </summary>
        private void Tim_hour_Tick(object sender, EventArgs e)
        {
            int gg = DateTime.Now.Hour;
            int mm = DateTime.Now.Minute;
            // Places the line one pixel per minute past a fixed 420 minutes, below poz_base.
            // Example: 9:15 gives 555 - 420 + 30 = 165.
            pn_kreska.Top = gg * 60 + mm - 420 + poz_base;
            this.pn_kreska.Visible = true;
        } // Tim_hour_Tick - end ....

        private void rb_ja_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons first reset the working user to the logged-in one. Selecting in
            // the combo then triggers the redraw; "Wszyscy" sets the all-staff user itself, since
            // the combo raises no event when it already stands on kod 0.
            this.rob_user.kod = akt_user.kod;
            this.rob_user.imie = akt_user.imie;
            this.rob_user.nazwisko = akt_user.nazwisko;
            // Both buttons raise CheckedChanged when the choice flips; only the one that became
            // checked moves the combo, whose event then redraws.
            if (rb_ja.Checked)
            {
                try
                {
                    cmb_prac.SelectedValue = rob_user.kod;
                }catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Pair handler for the "Wszyscy" button; the unchecked side only resets rob_user.
        /// </summary>
        private void rb_all_CheckedChanged(object sender, EventArgs e)
        {
            this.rob_user.kod = akt_user.kod;
            this.rob_user.imie = akt_user.imie;
            this.rob_user.nazwisko = akt_user.nazwisko;
            // Selecting a value that is not in the list throws inside the try and is ignored.
            if (rb_all.Checked)
            {
                // wszyscy pracownicy (kod 0) także wtedy, gdy lista już stoi na 0 i SelectedIndexChanged nie przyjdzie
                this.rob_user.kod = 0;
                this.rob_user.imie = "wszyscy pracownicy";
                this.rob_user.nazwisko = "";
                try
                {
                    cmb_prac.SelectedValue = 0;
                }
                catch
                {
                    // ignored
                }
            }
        }
        // ------------ metody i funkcje lokalne - end ------------
        #endregion

        #region kod projektanta
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, then the two timers and the shared connection
            // created in the constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timers and connection exist from the constructor on, including when init
            // disposes the form after a failed connection.
            if (disposing)
            {
                tm.Dispose();
                tim_hour.Dispose();
                sc.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a vertical split with the employee combo, the Ja/Wszyscy radio
        /// buttons and mc_main on the left, and on the right a horizontal split with the scrolling
        /// grid above the info text box, plus the day label, clock label and &lt;&gt; link; it also
        /// wires the designer events.
        /// </summary>
        private void InitializeComponent()
        {
            this.mc_main = new System.Windows.Forms.MonthCalendar();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.cmb_prac = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rb_all = new System.Windows.Forms.RadioButton();
            this.rb_ja = new System.Windows.Forms.RadioButton();
            this.spc_grafik = new System.Windows.Forms.SplitContainer();
            this.pn_grafik = new System.Windows.Forms.Panel();
            this.pn_kreska = new System.Windows.Forms.Panel();
            this.gb_info = new System.Windows.Forms.GroupBox();
            this.rt_info = new System.Windows.Forms.RichTextBox();
            this.lb_max = new System.Windows.Forms.LinkLabel();
            this.lb_czas = new System.Windows.Forms.Label();
            this.lab_day_akt = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_grafik)).BeginInit();
            this.spc_grafik.Panel1.SuspendLayout();
            this.spc_grafik.Panel2.SuspendLayout();
            this.spc_grafik.SuspendLayout();
            this.pn_grafik.SuspendLayout();
            this.gb_info.SuspendLayout();
            this.SuspendLayout();
            // 
            // mc_main
            // 
            this.mc_main.Location = new System.Drawing.Point(5, 30);
            this.mc_main.Name = "mc_main";
            this.mc_main.TabIndex = 10;
            this.mc_main.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.mc_main_DateChanged);
            this.mc_main.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mc_main_DateSelected);
            // 
            // spc_main
            // 
            this.spc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_main.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc_main.Location = new System.Drawing.Point(0, 0);
            this.spc_main.Name = "spc_main";
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.AutoScroll = true;
            this.spc_main.Panel1.Controls.Add(this.cmb_prac);
            this.spc_main.Panel1.Controls.Add(this.panel2);
            this.spc_main.Panel1.Controls.Add(this.mc_main);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.spc_grafik);
            this.spc_main.Panel2.Controls.Add(this.lb_max);
            this.spc_main.Panel2.Controls.Add(this.lb_czas);
            this.spc_main.Panel2.Controls.Add(this.lab_day_akt);
            this.spc_main.Size = new System.Drawing.Size(984, 561);
            this.spc_main.SplitterDistance = 295;
            this.spc_main.TabIndex = 11;
            // 
            // cmb_prac
            // 
            this.cmb_prac.FormattingEnabled = true;
            this.cmb_prac.Location = new System.Drawing.Point(5, 5);
            this.cmb_prac.Name = "cmb_prac";
            this.cmb_prac.Size = new System.Drawing.Size(161, 21);
            this.cmb_prac.TabIndex = 12;
            this.cmb_prac.SelectedIndexChanged += new System.EventHandler(this.cmb_prac_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rb_all);
            this.panel2.Controls.Add(this.rb_ja);
            this.panel2.Location = new System.Drawing.Point(168, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(106, 23);
            this.panel2.TabIndex = 13;
            // 
            // rb_all
            // 
            this.rb_all.AutoSize = true;
            this.rb_all.Location = new System.Drawing.Point(38, 3);
            this.rb_all.Name = "rb_all";
            this.rb_all.Size = new System.Drawing.Size(67, 17);
            this.rb_all.TabIndex = 1;
            this.rb_all.TabStop = true;
            this.rb_all.Text = "Wszyscy";
            this.rb_all.UseVisualStyleBackColor = true;
            this.rb_all.CheckedChanged += new System.EventHandler(this.rb_all_CheckedChanged);
            // 
            // rb_ja
            // 
            this.rb_ja.AutoSize = true;
            this.rb_ja.Location = new System.Drawing.Point(4, 3);
            this.rb_ja.Name = "rb_ja";
            this.rb_ja.Size = new System.Drawing.Size(36, 17);
            this.rb_ja.TabIndex = 0;
            this.rb_ja.TabStop = true;
            this.rb_ja.Text = "Ja";
            this.rb_ja.UseVisualStyleBackColor = true;
            this.rb_ja.CheckedChanged += new System.EventHandler(this.rb_ja_CheckedChanged);
            // 
            // spc_grafik
            // 
            this.spc_grafik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spc_grafik.Location = new System.Drawing.Point(2, 30);
            this.spc_grafik.Name = "spc_grafik";
            this.spc_grafik.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_grafik.Panel1
            // 
            this.spc_grafik.Panel1.Controls.Add(this.pn_grafik);
            // 
            // spc_grafik.Panel2
            // 
            this.spc_grafik.Panel2.Controls.Add(this.gb_info);
            this.spc_grafik.Size = new System.Drawing.Size(681, 527);
            this.spc_grafik.SplitterDistance = 352;
            this.spc_grafik.TabIndex = 5;
            // 
            // pn_grafik
            // 
            this.pn_grafik.AutoScroll = true;
            this.pn_grafik.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_grafik.Controls.Add(this.pn_kreska);
            this.pn_grafik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_grafik.Location = new System.Drawing.Point(0, 0);
            this.pn_grafik.Name = "pn_grafik";
            this.pn_grafik.Size = new System.Drawing.Size(681, 352);
            this.pn_grafik.TabIndex = 1;
            this.pn_grafik.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_grafik_Paint);
            // 
            // pn_kreska
            // 
            this.pn_kreska.Location = new System.Drawing.Point(37, 38);
            this.pn_kreska.Name = "pn_kreska";
            this.pn_kreska.Size = new System.Drawing.Size(199, 58);
            this.pn_kreska.TabIndex = 0;
            // 
            // gb_info
            // 
            this.gb_info.Controls.Add(this.rt_info);
            this.gb_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_info.Location = new System.Drawing.Point(0, 0);
            this.gb_info.Name = "gb_info";
            this.gb_info.Size = new System.Drawing.Size(681, 171);
            this.gb_info.TabIndex = 0;
            this.gb_info.TabStop = false;
            this.gb_info.Text = "Informacje dodatkowe (bieżący rok plus następny)";
            // 
            // rt_info
            // 
            this.rt_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_info.Location = new System.Drawing.Point(3, 16);
            this.rt_info.Name = "rt_info";
            this.rt_info.Size = new System.Drawing.Size(675, 152);
            this.rt_info.TabIndex = 0;
            this.rt_info.Text = "";
            // 
            // lb_max
            // 
            this.lb_max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_max.AutoSize = true;
            this.lb_max.Location = new System.Drawing.Point(578, 8);
            this.lb_max.Name = "lb_max";
            this.lb_max.Size = new System.Drawing.Size(19, 13);
            this.lb_max.TabIndex = 4;
            this.lb_max.TabStop = true;
            this.lb_max.Text = "<>";
            this.lb_max.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_max_LinkClicked);
            // 
            // lb_czas
            // 
            this.lb_czas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_czas.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_czas.Location = new System.Drawing.Point(597, 3);
            this.lb_czas.Name = "lb_czas";
            this.lb_czas.Size = new System.Drawing.Size(84, 24);
            this.lb_czas.TabIndex = 3;
            this.lb_czas.Text = "00:00:00";
            this.lb_czas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_day_akt
            // 
            this.lab_day_akt.AutoSize = true;
            this.lab_day_akt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_day_akt.Location = new System.Drawing.Point(3, 3);
            this.lab_day_akt.Name = "lab_day_akt";
            this.lab_day_akt.Size = new System.Drawing.Size(61, 24);
            this.lab_day_akt.TabIndex = 2;
            this.lab_day_akt.Text = "dzisiaj";
            // 
            // Form_grafik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.spc_main);
            this.KeyPreview = true;
            this.Name = "Form_grafik";
            this.Text = "GRAFIK";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_grafik_KeyPress);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            this.spc_main.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.spc_grafik.Panel1.ResumeLayout(false);
            this.spc_grafik.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_grafik)).EndInit();
            this.spc_grafik.ResumeLayout(false);
            this.pn_grafik.ResumeLayout(false);
            this.gb_info.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}

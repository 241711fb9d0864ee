/*
 * Main clinic window. The constructor decrypts a licence from the executable's appSettings into
 * per-module rights, reads server settings from cv_opc.xml and builds connection strings for a
 * main and an auxiliary MySQL database. It then has after_start check, create and seed both
 * schemas before the login panel appears. Leaving the password box runs check_user, which sets the
 * static state, loads parameters into rek_par1 and the user into akt_user; set_ro and a role menu
 * then unlock the window. show_day and lista_zlec fill the two grids from CV_GRAFIK and
 * CV_ZLECENIA, and CV_PRA_LOG records each session under a ticks value.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Threading;


using System.Net.Http;
using System.Threading.Tasks;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;


namespace TALTAREL
{
    /// <summary>
    /// The session state lives in fields that child forms receive when they are built: cs, cs_dod,
    /// rek_par1 and akt_user. Reassigning one of them later, as check_user does with rek_par1,
    /// affects only forms opened after that.
    /// </summary>
    public class Form_KLINIKA: Form
    {

        /// <summary>
        /// Program version. It is compared as a string with the wersja stored in CV_VER to decide
        /// whether tables are checked and whether the stored version is updated. It is also shown
        /// in the title, in lab_ver and in the licence mismatch message. These are string
        /// comparisons, not numeric ones.
        /// </summary>
        string prog_wer = "1.00a63";
        /// <summary>
        /// Licence code this build accepts. A non-demo licence whose four-character code at offset
        /// 700 parses to a different number makes the constructor clear the stored licence and
        /// close.
        /// </summary>
        int currl = 2024;
        /// <summary>
        /// Appears only in the mismatch message, and only when the licence code is 2023.
        /// </summary>
        string last_23 = "0.00x00";








        /// <summary>
        /// The value "X" makes Form_KLINIKA_Activated close the window at its next activation, in
        /// the same way czy_close does.
        /// </summary>
        string spec_start = "";

        /// <summary>
        /// When true, the constructor, after_start and check_user show extra message boxes that
        /// mark how far each step got; it changes nothing else.
        /// </summary>
        bool tryb_check = false;

        /// <summary>
        /// Passed to after_start and on to sprawdz_baze as always_check. While it is true, every
        /// existing table of the main database goes through test_bazy.check_tab even when CV_VER
        /// already holds prog_wer.
        /// </summary>
        bool always = true;

        /// <summary>
        /// Current user. It starts as an empty CV_user, gets placeholder values in init and is
        /// replaced by check_user at each login. Its id, kod and ticks identify the CV_PRA_LOG row
        /// that zapisz_wyjscie closes.
        /// </summary>
        CV_user akt_user = new CV_user();

        /// <summary>
        /// Active doctors from CV_PRA, loaded by init and handed to form_zlecenie when an order row
        /// is opened.
        /// </summary>
        System.Data.DataTable tb_lek = null;
        /// <summary>
        /// Visit rows behind grid_rec. show_day replaces the table on every refresh, and
        /// tb_seek_TextChanged filters it in memory without querying the database again.
        /// </summary>
        System.Data.DataTable tb_schedul = null;
        System.Data.DataTable tb_pacjent = null;

        /// <summary>
        /// First day shown: init puts it into dtp_od and passes it to show_day as both ends of the
        /// range.
        /// </summary>
        DateTime akt_day = DateTime.Now.Date;

        /// <summary>
        /// Decoded logo image, kept alongside the scaled copy shown in pcb_logo.
        /// </summary>
        Image akt_logo = null;

        /// <summary>
        /// Lower time bound for counting new CV_CHATS rows in check_chat. It moves to now after
        /// every check, so each check counts only messages newer than the previous one. The
        /// constructor resets it according to the weekday.
        /// </summary>
        static DateTime last_time = DateTime.Now.Date.AddDays(-1);

        /// <summary>
        /// Module flags shared as statics. Of these, check_user sets MGZ from the user's stat_KLN
        /// column and CRD from stat_CRD, and forces each to false when is_lic refuses the matching
        /// licence code.
        /// </summary>
        public static bool MGZ = false;
        public static bool SRV = false;
        public static bool SPS = false;
        public static bool FTR = false;
        public static bool CMV = false;
        public static bool KAS = false;
        public static bool CRM = false;
        public static bool KSH = false;
        public static bool KDR = false;
        public static bool EST = false;
        public static bool PRD = false;
        public static bool CRD = false;
        public static bool KLN = false;

        /// <summary>
        /// Raw per-user texts that go with the flags above; check_user stores the trimmed stat_KLN
        /// value in u_KLN and the stat_CRD value in u_CRD.
        /// </summary>
        public static string u_MGZ = "";
        public static string u_SRV = "";
        public static string u_SPS = "";
        public static string u_FTR = "";
        public static string u_CMV = "";
        public static string u_KAS = "";
        public static string u_CRM = "";
        public static string u_KSH = "";
        public static string u_KDR = "";
        public static bool XXX = false;
        public static string u_XXX = "";
        public static string u_EST = "";
        public static string u_PRD = "";

        public static string u_CRD = "";

        public static string u_KLN = "";

        /// <summary>
        /// Session phase, shared across forms and shown in lb_stat. It is START before the database
        /// check and LOGIN once the login panel is ready or while credentials are checked. It
        /// becomes USER or ADMIN after a successful check_user, and SET when short_menu offers
        /// server settings after a failed start. after_start does its work only in START, and
        /// Activated refreshes the lists only in USER.
        /// </summary>
        public static string state = "START";

        string prog_name = "TALTAREL";
        string url_setup = "http://www.vendor.example/files/taltarel/taltarel.msi";

        /// <summary>
        /// Module codes; the code at index i belongs to rights[i]. is_lic and il_dni search only
        /// the first 15 entries.
        /// </summary>
        string[] names = { "MGZ", "SRV", "SPS", "FTR", "KSH", "KDR", "KAS", "BAN", "CMV", "PRD", "SFK", "EST", "CRM", "KLN", "XXX", "CRD" };
        /// <summary>
        /// Licence state for each module code. An empty string means no right and "OK" means
        /// unlimited. Any other value is an expiry date written with ToShortDateString, so it uses
        /// the yyyy-MM-dd pattern set in the constructor.
        /// </summary>
        string[] rights = new string[16];


        // odczyt kodu na procesorze
        string strProcessorId = test_bazy.getManagementInfo("Win32_Processor", "ProcessorId");

        // dane do licencji
        public string main_login = "";
        /// <summary>
        /// Licence login and decrypted licence password. A full licence sets them from the
        /// decrypted record; a demo licence sets both to "DEMO".
        /// </summary>
        public string main_haslo = "";
        /// <summary>
        /// True on both demo paths: no licence stored at all, or a decrypted licence whose firm
        /// name starts with "demo".
        /// </summary>
        public bool main_demo = false;
        /// <summary>
        /// Set when some rights slot starts with XXX; that slot also grants the codes listed in the
        /// xxx_proof branch of the constructor.
        /// </summary>
        public bool main_free6 = false;

        /// <summary>
        /// False when the KLN right is missing or expired. The constructor then disables the
        /// window, and Activated offers to delete the licence.
        /// </summary>
        private bool let_run = true;


        /// <summary>
        /// Working parameter row shared with child forms. It starts as row 0 of tab_par filled with
        /// licence data, is replaced by the database parameters in after_start, and is replaced
        /// again by the per-user row in check_user.
        /// </summary>
        public DataRow rek_par1;

        // plik z parametrami
        string plk_par = "";

        // tabela z parametrami
        System.Data.DataTable tab_par = new System.Data.DataTable();
        // tabela z pracownikami
        System.Data.DataTable tab_prac = new System.Data.DataTable();
        // tabela z odbiorcami
        System.Data.DataTable tab_odb = new System.Data.DataTable();
        // tabela z dostawcami
        System.Data.DataTable tab_dst = new System.Data.DataTable();
        // tabela z kontrahentami z indeksem
        System.Data.DataTable tab_knt = new System.Data.DataTable();

        System.Data.DataTable tab_ktk = new System.Data.DataTable();

        System.Data.DataTable tab_dok = new System.Data.DataTable();

        System.Data.DataTable tb_base = new System.Data.DataTable();

        /// <summary>
        /// Temporary folder taken from the temp_pth parameter. after_start and check_user create it
        /// and fall back to a fixed folder on drive C when creation fails.
        /// </summary>
        string temp_pth = "";

        /// <summary>
        /// Connection string of the main database. Most queries open a fresh MySqlConnection from
        /// it; check_user rebuilds it from the msq_ fields.
        /// </summary>
        string cs = "";
        /// <summary>
        /// Connection string of the auxiliary database, built from the _bis fields.
        /// </summary>
        string cs_dod = "";
        /// <summary>
        /// Database names is_serwer uses when it reconnects after CREATE DATABASE; they are equal
        /// to msq_baza and msq_baza_bis.
        /// </summary>
        string bz = "";
        string bz_dod = "";
        /// <summary>
        /// Decrypted server settings of the main database from cv_opc.xml. An empty port leaves
        /// Port out of the connection strings, so the connector's default port applies.
        /// </summary>
        string msq_name = "";
        string msq_port = "";
        string msq_baza = "";
        string msq_user = "";
        string msq_pass = "";
        /// <summary>
        /// Shared connection used by lb_demo_Click, lista_zlec and form_usl. after_start and
        /// is_serwer close it before their own checks, and lista_zlec and lb_demo_Click close and
        /// dispose it when they finish.
        /// </summary>
        MySqlConnection sc = null;

        /// <summary>
        /// Auxiliary database settings. In the constructor, empty values are copied from the main
        /// settings, and the database name gets the suffix _bis.
        /// </summary>
        string msq_name_bis = "";
        string msq_port_bis = "";
        string msq_baza_bis = "";
        string msq_user_bis = "";
        string msq_pass_bis = "";

        bool close_now = false;
        /// <summary>
        /// Set by the licence checks in the constructor; Activated closes the window at its first
        /// activation while this is true.
        /// </summary>
        bool czy_close = false;

        // ostatnie wejście użytkownika
        int ost_user = 0;
        /// <summary>
        /// Together with ost_user and ost_tics, remembers the last zapisz_wejscie call. A repeat
        /// for the same kod within 5 seconds then reuses the earlier ticks and writes no second log
        /// row.
        /// </summary>
        DateTime ost_time = DateTime.MinValue;
        long ost_tics = 0;


        ToolTip _toolTip = new ToolTip();
        Control _currentToolTipControl;

        System.Threading.Thread thrc = null;

        /// <summary>
        /// Designer container released in Dispose. InitializeComponent adds nothing to it, so it
        /// stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button bt_grafik;
        private System.Windows.Forms.Button bt_pacjent;
        private System.Windows.Forms.Button bt_prac;
        private System.Windows.Forms.Button bt_log;
        private System.Windows.Forms.TextBox tb_login;
        /// <summary>
        /// Yellow login strip holding tb_login and tb_pass. set_ro shows it in the logged-out
        /// layout and hides it after login.
        /// </summary>
        private System.Windows.Forms.Panel pn_login;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lab_user;
        /// <summary>
        /// Plain-text list of the visits, built by show_day beside grid_rec; init makes it
        /// read-only.
        /// </summary>
        private System.Windows.Forms.RichTextBox rt_rec;
        private System.Windows.Forms.PictureBox pcb_logo;
        private System.Windows.Forms.Button bt_SMS;
        private Label lab_lic;
        private TabControl tbc_main;
        private TabPage tab_REC;
        private TabPage tab_LEK;
        /// <summary>
        /// Orders of the logged-in doctor, filled by lista_zlec; a double-click opens the order.
        /// </summary>
        private DataGridView grid_main;
        private SplitContainer spc_main;
        /// <summary>
        /// Visit grid, bound to tb_schedul by show_day.
        /// </summary>
        private DataGridView grid_rec;
        private Button bt_form;
        private System.Windows.Forms.SplitContainer spc_info;
        private System.Windows.Forms.RichTextBox rt_info;
        private Panel panel1;
        private LinkLabel lb_clear;
        private LinkLabel lb_do;
        private DateTimePicker dtp_do;
        private Label lb_stat;
        private LinkLabel lab_ver;
        private Label lab_firma;
        private DateTimePicker dtp_od;
        private LinkLabel lb_ref;
        private CheckBox ch_npt;
        private CheckBox ch_pt;
        private CheckBox ch_old;
        private CheckBox ch_akt;
        private CheckBox ch_new;
        private TextBox tb_seek;
        private Label lab_firma2;
        /// <summary>
        /// Ticks every 60 seconds once check_user starts it, which it does unless timer_CHT is NIE.
        /// init attaches its Tick handler.
        /// </summary>
        private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer timer2 = new System.Windows.Forms.Timer();
        private Button bt_ktr;
        private Button bt_rap;
        private Button bt_kas;
        private Button bt_usl;
        private LinkLabel lb_znlek;

        /// <summary>
        /// The order of steps matters. Licence decoding and rights come first. InitializeComponent
        /// then creates the controls that the licence and firm labels need. Only after cv_opc.xml
        /// has been read and the connection strings built can after_start check the databases and
        /// init load data.
        /// </summary>
        public Form_KLINIKA()
        {

            // A clone of the current culture with the yyyy-MM-dd date pattern becomes the culture
            // of the UI thread. SQL texts in this form embed dates through ToShortDateString or
            // ToString, and Convert.ToDateTime parses licence dates, so those literals and parses
            // depend on this pattern.
            System.Globalization.CultureInfo customCulture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            customCulture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            customCulture.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
            System.Threading.Thread.CurrentThread.CurrentCulture = customCulture;

            int dd = 1;
            // Sets how far back the chat check starts: one day, or three days on a Monday.
            // Example: started on a Monday, ww is 2, dd becomes 3, and last_time becomes the
            // preceding Friday at midnight.
            int ww = ((DateTime)DateTime.Now).DayOfWeek == DayOfWeek.Monday ? 2 : 0;
            dd = dd + ww;
            last_time = ((DateTime)DateTime.Now).Date.AddDays(-dd);

            // rights starts as empty strings, so is_lic and il_dni can Trim any slot without a
            // null check, and a module that is not listed counts as not licensed.
            for (int i = 0; i < rights.Length; i++)
            {
                rights[i] = "";
            }



            // Defaults written back to appSettings for any key that is missing, so with no stored
            // licence the demo path below sees "demo".
            string user_info = "demo";
            string user_nip = "000-00-00-000";
            string user_login = "demo";
            string user_pass = "demo";
            string user_enid = "";
            string user_logo = "";


            // Configuration of this executable; every key below is read with the same try/catch
            // pattern.
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);

            // wczytaj ustawienia
            int n_kluczy = config.AppSettings.Settings.Count;

            // A missing key makes the indexer return null, so .Value throws. The catch re-adds the
            // key with its default; this raises the settings count, which triggers the save
            // further down.
            try
            {
                user_info = config.AppSettings.Settings["user_info"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Remove("user_info");
                config.AppSettings.Settings.Add("user_info", user_info);

            }
            try
            {
                user_nip = config.AppSettings.Settings["user_nip"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Remove("user_nip");
                config.AppSettings.Settings.Add("user_nip", user_nip);
            }

            try
            {
                user_login = config.AppSettings.Settings["user_login"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Remove("user_login");
                config.AppSettings.Settings.Add("user_login",user_login);
            }

            try
            {
                user_pass = config.AppSettings.Settings["user_pass"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Remove("user_pass");
                config.AppSettings.Settings.Add("user_pass",user_pass);
            }

            try
            {
                user_enid = config.AppSettings.Settings["user_enid"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Remove("user_enid");
                config.AppSettings.Settings.Add("user_enid",user_enid);
            }
            try
            {
                user_logo = config.AppSettings.Settings["user_logo"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Remove("user_logo");
                config.AppSettings.Settings.Add("user_logo",user_logo);
            }
            // zapis tylko po dodaniu brakującego klucza (Mono przy zapisie bez zmian czyści appSettings)
            if (config.AppSettings.Settings.Count != n_kluczy)
                config.Save(System.Configuration.ConfigurationSaveMode.Modified, false);

            // Three cases lead to form_name, which fetches the licence data: no licence yet, the
            // demo marker, or a stored error text.
            if (user_info.Length == 0 || user_info.Trim().Equals("demo") || (user_info.Length >= 5 && user_info.Substring(0, 5).Equals("ERROR")))
            {
                form_name f2 = new form_name(prog_name + " " + prog_wer);
                f2.ShowDialog();


                // Tag "1" means new data was fetched. The program must restart to read it, so
                // czy_close is set and the later licence branches are skipped. Any other tag falls
                // back to the demo values.
                if (f2.Tag.ToString() == "1")
                {
                    System.Windows.Forms.MessageBox.Show("Informacje pobrano, uruchom program ponownie...", "Wymagany restart programu...");
                    czy_close = true;

                }
                else
                {
                    user_info = "demo";
                    user_nip = "000-00-00-000";
                    user_login = "demo";
                    user_pass = "demo";
                    user_logo = "";
                }
            }




            string line_firma = "demo";
            string line_adres = "demo";
            string line_miasto = "demo";
            string line_nip = "000-00-00-000";
            string line_ksiega = "NIE";
            string line_sqlid = "demo";
            string line_sqlpn = "0000";
            int line_sqlpo = 0;
            DateTime line_data = DateTime.Now.AddMonths(6);
            // Holds the raw stored text at first so the error branch can show it. In the licence
            // branch it is replaced by the decrypted record.
            string ustawienie = user_info;
            string ustawienie_login = "";

            string ustawienie_pass = "";
            string ustawienie_logo = "";
            // Exactly one of three outcomes applies. The demo path grants every right for three
            // months. An error text closes the program. Otherwise the stored licence is decrypted
            // and checked. None of them runs when czy_close is already set.
            if (user_info.Equals("demo") && !czy_close)
            {
                // wczytaj wersję demo
                main_demo = true;
                System.Windows.Forms.MessageBox.Show("Wersja demo o ograniczonym zakresie działania...");
                for (int i = 0; i < rights.Length; i++)
                {
                    // Each demo right is an expiry date three months ahead, so is_lic accepts it
                    // and il_dni counts down to it.
                    rights[i] = DateTime.Now.AddMonths(3).ToShortDateString();
                }
            }
            else if (user_info.Length >= 5 && user_info.Substring(0, 5).Equals("ERROR") && !czy_close)
            {
                // wystąpił błąd, zamknij program
                System.Windows.Forms.MessageBox.Show(ustawienie);
                czy_close = true;
            }
            else if (!czy_close)
            {
                // sprawdź otrzymane ustawienie
                ustawienie_login = user_login;
                ustawienie_pass = user_pass;
                ustawienie_logo = user_logo;
                // Decryption runs in two stages. The password is decrypted with a fixed key. A key
                // built around that decrypted password then decrypts the licence record and the
                // login.
                string ky = "1986";
                ustawienie_pass = test_bazy.Decrypt(user_pass, true, ky).Trim();
                ky = "19" + ustawienie_pass + "86";
                ustawienie = test_bazy.Decrypt(user_info, true, ky);
                ustawienie_login = test_bazy.Decrypt(user_login, true, ky);

                // The record is fixed-width and the licence code sits at offsets 700–703, so a
                // record shorter than 704 characters cannot be parsed. The stored keys are removed
                // so the next start asks for the licence again.
                if (ustawienie.Length < 704)
                {
                    System.Windows.Forms.MessageBox.Show("Uszkodzona licencja (brak roku!!!), utwórz ją ponownie...(" + ustawienie.Length.ToString() + ")", "Uruchom ponownie program...");
                    czy_close = true;

                    // wyczyść dane
                    System.Configuration.Configuration config2 = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                    // After all six keys are removed and saved, no licence is left, and the next
                    // start goes down the missing-user_info path to form_name.
                    config2.AppSettings.Settings.Remove("user_info");
                    config2.AppSettings.Settings.Remove("user_nip");
                    config2.AppSettings.Settings.Remove("user_login");
                    config2.AppSettings.Settings.Remove("user_pass");
                    config2.AppSettings.Settings.Remove("user_enid");
                    config2.AppSettings.Settings.Remove("user_logo");
                    config2.Save();
                }
                else
                {
                    string check_nip = test_bazy.Decrypt(user_enid, true, ky);
                    // rozbij na dane
                    line_firma = ustawienie.Substring(0, 100).Trim();
                    line_adres = ustawienie.Substring(100, 100).Trim();
                    line_miasto = ustawienie.Substring(200, 100).Trim();
                    line_nip = ustawienie.Substring(300, 50).Trim();
                    line_ksiega = ustawienie.Substring(350, 3).Trim(); ;
                    line_sqlid = ustawienie.Substring(700, 4).Trim(); ;
                    // Padding to 300 characters keeps the 15 slices of 20 characters below inside
                    // the string even after trailing blanks are trimmed.
                    string rights1 = ustawienie.Substring(400, 300).Trim().PadRight(300);
                    // Records of at least 708 characters carry a four-digit number at 704. A
                    // non-numeric value leaves line_sqlpo at 0, which is later stored as "0000" in
                    // line_num.
                    if (ustawienie.Length >= 708)
                    {
                        line_sqlpn = ustawienie.Substring(704, 4).Trim();
                        try
                        {
                            line_sqlpo = System.Convert.ToInt16(line_sqlpn);
                        }
                        catch { }
                    }
                    // sprawdź dane
                    if (line_firma.Length == 0 && line_adres.Length == 0 && line_miasto.Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Błędne dane licencyjne - wczytaj licencję na nowo...", "Nic z tego...");
                        czy_close = true;

                        // wyczyść dane
                        System.Configuration.Configuration config2 = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                        config2.AppSettings.Settings.Remove("user_info");
                        config2.AppSettings.Settings.Remove("user_nip");
                        config2.AppSettings.Settings.Remove("user_login");
                        config2.AppSettings.Settings.Remove("user_pass");
                        config2.AppSettings.Settings.Remove("user_enid");
                        config2.AppSettings.Settings.Remove("user_logo");
                        config2.Save();

                    }
                    // otrzymane programy dodatkowe
                    bool xxx_proof = false;
                    // Each of the 15 slots holds a 10-character module field followed by a
                    // 10-character date. Example: slot j=3 covers characters 60–79 of rights1,
                    // with the field at 60–69 and the date at 70–79. A field containing "SPS" with
                    // a blank date sets rights[2] to "OK".
                    for (int j = 0; j < 15; j++)
                    {
                        string xx = rights1.Substring(20 * j, 20);
                        string kk = xx.Substring(0, 10);
                        string tt = xx.Substring(10, 10);
                        if (xx.Substring(0, 3) == "XXX")
                        {
                            xxx_proof = true;
                        }
                        // Because of the break, the first code in names order that the field
                        // contains wins. A slot that names no known code is ignored.
                        for (int i = 0; i < names.Length; i++)
                        {
                            string nnn = names[i];
                            if (kk.Contains(nnn))
                            {
                                // A blank date field means an unlimited right.
                                if (tt.Trim().Length == 0)
                                {
                                    rights[i] = "OK";
                                    break;
                                }
                                else
                                {
                                    // A date that does not parse stays at DateTime.MaxValue, so a
                                    // far-future date is stored and is_lic treats the right as
                                    // valid.
                                    DateTime dt = DateTime.MaxValue;
                                    try
                                    {
                                        dt = System.Convert.ToDateTime(tt);
                                    }
                                    catch { }
                                    rights[i] = dt.ToShortDateString();
                                    break;
                                }
                            }
                        }
                    }
                    // wersja ogólna
                    rights[15] = "OK";
                    // Index 15 (CRD) has just been set to "OK" for every licence that reaches this
                    // point. A slot beginning with XXX also grants every code in yy. The test uses
                    // Contains on the comma-joined list, so each name is matched as a substring of
                    // it.
                    if (xxx_proof)
                    {
                        string yy = "MGZ,SRV,SPS,FTR,KAS,CMV,CRM,XXX,CRD";
                        for (int i = 0; i < names.Length; i++)
                        {
                            string nnn = names[i];
                            if (yy.Contains(nnn))
                            {
                                rights[i] = "OK";
                            }
                        }
                        main_free6 = true;
                    }
                    int line_sql_on = 0;
                    // A firm name starting with "demo" switches the licence to demo mode. Every
                    // right becomes "OK", and line_sqlid becomes "demo", which skips the licence
                    // code check below.
                    if (line_firma.PadRight(4).Substring(0, 4) == "demo")
                    {
                        main_demo = true;
                        main_login = "DEMO";
                        main_haslo = "DEMO";
                        line_sqlid = "demo";
                        for (int i = 0; i < rights.Length; i++)
                        {
                            rights[i] = "OK";
                        }
                    }
                    else
                    {
                        main_demo = false;
                        main_login = ustawienie_login;
                        main_haslo = ustawienie_pass;
                        // Converts the four-character licence code to a number. Text that does not
                        // parse gives 0, shown as "0000", which then fails the currl comparison.
                        try
                        {
                            line_sql_on = Convert.ToInt32(line_sqlid);
                        }
                        catch { }
                        line_sqlid = line_sql_on.ToString("0000");
                    }
                    if (line_sqlid != "demo")
                    {
                        // The licence code must equal currl. Example: a licence coded 2023 with
                        // currl 2024 gets a message with both codes plus the last_23 hint; the
                        // stored licence is then cleared and the program closes.
                        if (currl != line_sql_on)
                        {
                            string info = "Dla programu w wersji " + prog_wer + " wymagany kod licencji to: " + currl.ToString() + System.Environment.NewLine;
                            info = info + "Kod twojej licencji to: " + line_sql_on.ToString("0000") + System.Environment.NewLine + System.Environment.NewLine;
                            info = info + "Zaktualizuj licencję lub pobierz odpowiednią wersję programu...";
                            if (line_sql_on == 2023)
                            {
                                info = info + System.Environment.NewLine + "(maksymalny numer wersji dla licencji 2023 to: " + last_23 + ")";
                            }
                            System.Windows.Forms.MessageBox.Show(info, "Odśwież licencję...");

                            System.Configuration.Configuration config2 = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                            config2.AppSettings.Settings.Remove("user_info");
                            config2.AppSettings.Settings.Remove("user_nip");
                            config2.AppSettings.Settings.Remove("user_login");
                            config2.AppSettings.Settings.Remove("user_pass");
                            config2.AppSettings.Settings.Remove("user_enid");
                            config2.AppSettings.Settings.Remove("user_logo");
                            config2.Save();
                            czy_close = true;
                        }
                        else
                        {
                            // Only the first four characters of prog_wer are compared with "1.00".
                            // For "1.00a63" the result is 0, so this closes only versions whose
                            // prefix sorts before "1.00".
                            czy_close = false;
                            // korekta dla starszej licencji
                            if (String.Compare(prog_wer.Substring(0, 4), "1.00") < 0 && currl > 2023)
                            {
                                czy_close = true;
                            }
                            if (czy_close)
                            {
                                System.Windows.Forms.MessageBox.Show("Niewłaściwy numer wersji programu...", "Błąd licencji...");
                            }
                        }
                    }





                }



            }

            this.Opacity = 1;
            // Controls exist only after InitializeComponent runs, so every label and panel update
            // in the rest of the constructor has to come after this call.
            InitializeComponent();
            this.Text = "Obvavan-KLINIKA v." + prog_wer;
            this.Opacity = 100;
            this.Name = "MAIN_FORM";
            // licencja
            lab_lic.Text = "Licencja " + line_sqlid;
            int line_yy = 0;
            try
            {
                line_yy = System.Convert.ToInt32(line_sqlid);
            }
            catch { }
            // Only numeric licence codes above 2000 change the label colour; "demo" and "0000"
            // parse to 0 and keep the designer colour. For licence year Y: bold on a red
            // background from the cutoff at month 3, day 14 of Y+1, red text once year Y has
            // ended, green before that.
            if (line_yy > 2000)
            {
                DateTime dd_last = new DateTime(line_yy + 1, 3, 14);
                if (DateTime.Now >= dd_last)
                {
                    lab_lic.BackColor = Color.Red;
                    lab_lic.Font = new Font(DefaultFont, FontStyle.Bold);
                }
                else if (DateTime.Now > new DateTime(line_yy, 12, 31))
                {
                    lab_lic.ForeColor = Color.Red;
                }
                else
                {
                    lab_lic.ForeColor = Color.Green;
                }
            }
            lab_lic.Visible = true;
            // stan programu
            lb_stat.Text = state;
            lab_ver.Text = "v." + prog_wer;
            lab_firma.Text = line_firma + " " + line_adres + " " + line_miasto;
            lab_firma2.Text = line_firma + " " + line_adres + " " + line_miasto;
            // The firm label is red when the firm name is DEMO in any letter case and green
            // otherwise.
            if (line_firma.ToUpper() == "DEMO")
            {
                lab_firma.ForeColor = Color.Red;
            }
            else
            {
                lab_firma.ForeColor = Color.Green;
            }
            let_run = true;
            // il_dni returns the days left on the KLN right: 999999 when the right is blank; about
            // 999999 when it is "OK", because the parse fails and the default is kept; otherwise
            // the whole days until the expiry date. Example: an expiry 10 days ahead gives 10,
            // which shows the time-limit warning.
            double l_dni = il_dni("KLN");
            // Without the KLN right the window still opens, but let_run is false, so further down
            // the login panel is hidden and the form disabled.
            if (!is_lic("KLN"))
            {
                lab_firma.Text = "Brak uprawnień do programu...";
                lab_firma.ForeColor = Color.Red;
                let_run = false;
            }
            else if (l_dni < 14)
            {
                lab_firma.Text = "Wersja ograniczona czasowo - dni: " + l_dni.ToString();
                lab_firma.ForeColor = Color.Red;
            }

            // A negative count means the expiry date has passed; let_run then stays false.
            if (l_dni < 0)
            {
                let_run = false;
            }

            // def_tables must give tab_par its columns before ReadXml runs, so that values from
            // cv_opc.xml land in the defined string columns.
            DataSet dsc = new DataSet("TALTAREL");
            tab_par = dsc.Tables.Add("c_opc");
            def_tables();

            // The file name is relative, so it is looked up in the current working directory. A
            // file that fails to parse is ignored and treated as absent.
            plk_par = "cv_opc.xml";
            if (File.Exists(plk_par))
            {
                try
                {
                    tab_par.ReadXml(plk_par);
                }
                catch { }
            }
            // With no stored row, a row of placeholder texts is written to cv_opc.xml so the
            // server settings can be edited. These placeholders then go through the same
            // decryption as real values.
            if (tab_par.Rows.Count == 0)
            {
                DataRow rowit = tab_par.NewRow();
                rowit["sq_name"] = "nazwa_serwera";
                rowit["sq_port"] = "";
                rowit["sq_baza"] = "nazwa_bazy";
                rowit["sq_user"] = "user_login";
                rowit["sq_pass"] = "user_pass";

                rowit["sq_name_bis"] = "nazwa_serwera_bis";
                rowit["sq_port_bis"] = "";
                rowit["sq_baza_bis"] = "nazwa_bazy_bis";
                rowit["sq_user_bis"] = "user_login_bis";
                rowit["sq_pass_bis"] = "user_pass_bis";

                tab_par.Rows.Add(rowit);
                tab_par.WriteXml(plk_par);
            }
            // Only row 0 is used. The licence fields below overwrite its in-memory copy but are
            // not written back to the file.
            rek_par1 = tab_par.Rows[0];
            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Czytam dane z licencji");
            }
            rek_par1["line_adr1"] = line_firma;
            rek_par1["line_adr2"] = line_adres;
            rek_par1["line_adr3"] = line_miasto;
            rek_par1["line_nip"] = line_nip;
            rek_par1["wersja"] = prog_wer;
            rek_par1["logo"] = ustawienie_logo;
            rek_par1["logo_tmp"] = ustawienie_logo;

            // Stored as four digits; 0 when the licence carries no number.
            rek_par1["line_num"] = line_sqlpo.ToString("0000");

            // Server name, database, user and password are stored encrypted with a fixed key in
            // cv_opc.xml; the ports are stored as plain text.
            msq_name = test_bazy.Decrypt(rek_par1["sq_name"].ToString(), true, "1234");
            msq_port = rek_par1["sq_port"].ToString();
            msq_baza = test_bazy.Decrypt(rek_par1["sq_baza"].ToString(), true, "1234");
            msq_user = test_bazy.Decrypt(rek_par1["sq_user"].ToString(), true, "1234");
            msq_pass = test_bazy.Decrypt(rek_par1["sq_pass"].ToString(), true, "1234");


            msq_name_bis = test_bazy.Decrypt(rek_par1["sq_name_bis"].ToString(), true, "1234");
            msq_port_bis = rek_par1["sq_port_bis"].ToString();
            msq_baza_bis = test_bazy.Decrypt(rek_par1["sq_baza_bis"].ToString(), true, "1234");
            msq_user_bis = test_bazy.Decrypt(rek_par1["sq_user_bis"].ToString(), true, "1234");
            msq_pass_bis = test_bazy.Decrypt(rek_par1["sq_pass_bis"].ToString(), true, "1234");

            // Empty auxiliary settings take the main ones. Example: a main database klinika with
            // no auxiliary name gives klinika_bis on the same server, port and account.
            if (msq_name_bis.Length == 0)
                msq_name_bis = msq_name;
            if (msq_baza_bis.Length == 0)
                msq_baza_bis = msq_baza + "_bis";
            if (msq_port_bis.Length == 0)
                msq_port_bis = msq_port;
            if (msq_user_bis.Length == 0)
                msq_user_bis = msq_user;
            if (msq_pass_bis.Length == 0)
                msq_pass_bis = msq_pass;

            bz = msq_baza;
            bz_dod = msq_baza_bis;
            // Port is added only when one is set. Each value is wrapped in single quotes inside
            // the connection string.
            cs = "Server = '" + msq_name + "'; Database = '" + bz + "'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass + "';";
            if (msq_port.Length > 0)
            {
                cs = "Server = '" + msq_name + "'; Port = " + msq_port + "; Database = '" + bz + "'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass + "';";
            }
            cs_dod = "Server = '" + msq_name_bis + "'; Database = '" + bz_dod + "'; Uid = '" + msq_user_bis + "'; Pwd = '" + msq_pass_bis + "';";
            if (msq_port_bis.Length > 0)
            {
                cs_dod = "Server = '" + msq_name_bis + "'; Port = " + msq_port_bis + "; Database = '" + bz_dod + "'; Uid = '" + msq_user_bis + "'; Pwd = '" + msq_pass_bis + "';";
            }

            lab_firma2.Text = lab_firma.Text;
            this.Text += " - " + msq_name + " (" + msq_baza + ")";
            // The shared connection object is created now so that after_start can close it and
            // clear its pool.
            sc = new MySqlConnection(cs);

            // Set the location of the Form to the top left corner 
            var screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            var screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            this.Top = 0;
            this.Left = 0;
            // The return value places each instance in a different screen corner: 2 top right, 3
            // bottom left, 4 bottom right. Any other value keeps the top-left position set above.
            int kk_zak = cv_proc.IsApplicationAlreadyRunning();
            // zmiana położenia okna programu w zależności od kolejności uruchamiania
            if (kk_zak == 2)
            {
                this.Left = screenWidth - this.Width;
                this.Top = 0;
            }
            else if(kk_zak == 3)
            {
                this.Left = 0;
                this.Top = screenHeight - this.Height;
            }
            else if(kk_zak == 4)
            {
                this.Left = screenWidth - this.Width;
                this.Top = screenHeight - this.Height;
            }

            // zmień pasek statusu na wygaszony
            set_ro(true);
            // sprawdź połączenie po starcie
            bool rx1 = after_start( always);

            // set_ro(true) has just switched to the logged-out layout and after_start has checked
            // the databases. init loads data only with a valid licence and a successful start.
            // Otherwise the login controls stay hidden, and without a licence the whole window is
            // disabled except the firm label.
            if (let_run)
            {
                if (rx1)
                {
                    // przygotuj dane podręczne
                    init();
                    // zablokuj 
                    rt_rec.ReadOnly = true;
                    rt_rec.BackColor = Color.White;

                }
                else
                {
                    this.pn_login.Visible = false;
                    this.bt_log.Visible = false;
                }
            }
            else
            {
                this.pn_login.Visible = false;
                this.bt_log.Visible = false;
                this.Enabled = false;
                this.lab_firma.Enabled = true;
                this.Text += " - BRAK AKTYWNEJ LICENCJI";

            }

            // The logo arrives from the licence as Base64. Invalid text makes FromBase64String
            // throw, which leaves bytes null, so no image is set.
            string logo = rek_par1["logo"].ToString();
            byte[] bytes = null;
            try
            {
                bytes = Convert.FromBase64String(logo);
            }
            catch { }
            Image im = null;
            akt_logo = null;
            if (bytes != null && bytes.Length > 0)
            {
                try
                {

                    // The MemoryStream is left undisposed because Image.FromStream needs its
                    // stream for as long as the image is used.
                    im = Image.FromStream(new MemoryStream(bytes));
                    akt_logo = im;
                    int ww1 = pcb_logo.Width;
                    int hh1 = pcb_logo.Height;


                    if (im != null)
                    {
                        try
                        {
                            pcb_logo.Image = cv_proc.ScaleImage(im, ww1, hh1);
                        }
                        catch { }
                    }
                    else
                        pcb_logo.Image = null;

                }
                catch { }

            }









        }
        /// <summary>
        /// Runs after the constructor and installs the logged-out menu.
        /// </summary>
        private void Form_KLINIKA_Load(object sender, System.EventArgs e)
        {
            // pokaż na początku menu zamknij i demo; Mono przy Menu wraca do ClientSize z projektanta
            // (sprzed skalowania czcionki), ukrytych panel1 i tbc_main nie przesuwa: zostaw obecny
            ClientSize = ClientSize;
            menu_close();
        }

        /// <summary>
        /// Loads doctors, today's schedule and all patients into tables over a short-lived
        /// connection, then selects akt_day and shows its visits.
        /// </summary>
        private void init()
        {


            // Placeholder user with kod 1 until check_user replaces it after login.
            akt_user = new CV_user();
            akt_user.id = 0;
            akt_user.kod = 1;
            akt_user.imie = "Czerwony";
            akt_user.nazwisko = "Kapturek";



            MySqlConnection cs = new MySqlConnection(this.cs);
            try
            {
                cs.Open();
            }
            catch
            { }
            if (cs.State == ConnectionState.Open)
            {

                // wczytaj lekarzy
                string zapytanie = "SELECT * FROM CV_PRA ";
                // Selects staff who are not archived and are flagged as doctors, ordered by grafik
                // and surname.
                zapytanie = zapytanie + "WHERE archiw<>'T' AND lekarz='T' ";
                zapytanie = zapytanie + "ORDER BY grafik, nazwisko";
                MySqlDataAdapter da_lek = new MySqlDataAdapter(new MySqlCommand(zapytanie, cs));
                tb_lek = new System.Data.DataTable();
                da_lek.Fill(tb_lek);
                DateTime od = DateTime.Now.Date;
                // grafik
                zapytanie = "SELECT * FROM CV_GRAFIK ";
                // The bounds are today's and tomorrow's dates in the yyyy-MM-dd pattern: rows must
                // start after midnight today and stop before midnight tomorrow.
                zapytanie = zapytanie + "WHERE data_start>'" + od.ToShortDateString() + "' ";
                zapytanie = zapytanie + "AND data_stop<'" + od.AddDays(1).ToShortDateString() + "' ";

                MySqlDataAdapter da_sch = new MySqlDataAdapter(new MySqlCommand(zapytanie, cs));
                tb_schedul = new System.Data.DataTable();
                da_sch.Fill(tb_schedul);

                // pacjenci
                zapytanie = "SELECT * FROM CV_PACJENT ";

                MySqlDataAdapter da_pac = new MySqlDataAdapter(new MySqlCommand(zapytanie, cs));
                tb_pacjent = new System.Data.DataTable();
                da_pac.Fill(tb_pacjent);

            }
            cs.Close();
            cs.Dispose();

            // Setting the picker raises dtp_od_ValueChanged when the value differs, and that
            // handler refreshes by itself. The explicit show_day call covers the case where the
            // picker already held this day.
            dtp_od.Value = akt_day;

            show_day(akt_day, akt_day);
            // The Tick handler is attached here, once; check_user starts the timer.
            timer1.Tick += new EventHandler(timer1_Tick);

        }

        /// <summary>
        /// Columns of tab_par. They decide what ReadXml keeps from cv_opc.xml and which names
        /// rek_par1 can hold before the database parameters replace it.
        /// </summary>
        private void def_tables()
        {
            tab_par.Columns.Add("line_adr1", typeof(string));
            tab_par.Columns.Add("line_adr2", typeof(string));
            tab_par.Columns.Add("line_adr3", typeof(string));
            tab_par.Columns.Add("line_adr4", typeof(string));
            tab_par.Columns.Add("line_nip", typeof(string));
            tab_par.Columns.Add("sq_name", typeof(string)); // nazwa serwera bazy danych
            tab_par.Columns.Add("sq_port", typeof(string)); // port serwera
            tab_par.Columns.Add("sq_baza", typeof(string)); // nazwa bazy danych
            tab_par.Columns.Add("sq_user", typeof(string)); // nazwa logowania
            tab_par.Columns.Add("sq_pass", typeof(string)); // hasło
            tab_par.Columns.Add("sq_name_bis", typeof(string)); // nazwa serwera dod. bazy danych
            tab_par.Columns.Add("sq_port_bis", typeof(string)); // port dod. serwera
            tab_par.Columns.Add("sq_baza_bis", typeof(string)); // nazwa dod. bazy danych
            tab_par.Columns.Add("sq_user_bis", typeof(string)); // nazwa logowania
            tab_par.Columns.Add("sq_pass_bis", typeof(string)); // hasło

            tab_par.Columns.Add("wersja", typeof(string)); // wersja bie. programu
            tab_par.Columns.Add("logo", typeof(string)); // logo w base64
            tab_par.Columns.Add("logo_tmp", typeof(string)); // logo pomocnicze w base 64
            tab_par.Columns.Add("line_konto_PLN", typeof(string));
            tab_par.Columns.Add("line_swift_PLN", typeof(string));
            tab_par.Columns.Add("line_konto_EUR", typeof(string));
            tab_par.Columns.Add("line_swift_EUR", typeof(string));
            tab_par.Columns.Add("line_konto_USD", typeof(string));
            tab_par.Columns.Add("line_swift_USD", typeof(string));

            tab_par.Columns.Add("line_VAT_PLN", typeof(string));
            tab_par.Columns.Add("line_swift_VAT_PLN", typeof(string));

            tab_par.Columns.Add("oddzial", typeof(string));
            tab_par.Columns.Add("line_num", typeof(string));


        }

        /// <summary>
        /// Builds an empty parameter table with one string column per entry of lista_parametrow.
        /// The list is an n×4 array, so Length/4 is the number of entries: 120 entries give 480
        /// elements and 120 columns.
        /// </summary>
        private System.Data.DataTable def_par()
        {
            string[,] lista = test_bazy.lista_parametrow();
            int ileg = lista.Length / 4;

            // tabela par -> PARAMS
            System.Data.DataTable tb2 = new System.Data.DataTable();
            for (int i = 0; i < ileg; i++)
            {
                string ddd = lista[i, 0];
                string fff = lista[i, 1];
                System.Type typ = typeof(string);
                tb2.Columns.Add(ddd, typ);
            }
            return tb2;
        }

        /// <summary>
        /// Builds the global parameter row in four steps: defaults from column 3 of the list, then
        /// every CV_PARAMS row with kod 0, then the file and licence settings taken from rek_par1,
        /// and finally two flags forced into their allowed letters. If the database cannot be
        /// opened, only the defaults and the flag correction remain.
        /// </summary>
        private DataRow get_par(string csp)
        {
            MySqlConnection cs = new MySqlConnection(csp);
            // pobierz domyślne wartości do wiersza parametrów
            DataRow rek = def_par().NewRow();
            string[,] lista = test_bazy.lista_parametrow();
            int ileg = lista.Length / 4;
            for (int i = 0; i < ileg; i++)
            {
                string ddd = lista[i, 0];
                string fff = lista[i, 1];
                string def = lista[i, 3];
                rek[ddd] = def;
            }
            try
            {
                cs.Open();
            }
            catch
            { }
            if (cs.State == ConnectionState.Open)
            {
                // pobierz parametry z bazy danych
                string zapytanie = "SELECT * FROM CV_PARAMS WHERE klucz<>'' AND kod=0";
                MySqlDataAdapter da = new MySqlDataAdapter(zapytanie, cs);
                System.Data.DataTable tb = new System.Data.DataTable();
                da.Fill(tb);
                da.Dispose();
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    DataRow row = tb.Rows[i];
                    string key = row["klucz"].ToString();
                    string val = row["wartosc"].ToString();
                    if (key == "hour_hgh")
                    {
                        System.Windows.Forms.MessageBox.Show(val);
                    }
                    // This value is stored encrypted with its own fixed key; if decryption throws,
                    // the stored text is kept.
                    if (key == "line_ksef_token")
                    {
                        try
                        {
                            val = test_bazy.Decrypt(val, true, "4321");                            
                        }
                        catch
                        {
                        }
                    }
                    // Keys that are not columns of the parameter table are skipped silently.
                    try
                    {
                        rek[key] = val;
                    }
                    catch { }
                }
                // Overwrites whatever CV_PARAMS holds for these names, so address, server and bank
                // values come from rek_par1.
                rek["line_adr1"] = rek_par1["line_adr1"].ToString();
                rek["line_adr2"] = rek_par1["line_adr2"].ToString();
                rek["line_adr3"] = rek_par1["line_adr3"].ToString();
                rek["line_adr4"] = rek_par1["line_adr4"].ToString();
                rek["line_nip"] = rek_par1["line_nip"].ToString();
                rek["sq_name"] = rek_par1["sq_name"].ToString();
                rek["sq_port"] = rek_par1["sq_port"].ToString();
                rek["sq_baza"] = rek_par1["sq_baza"].ToString();
                rek["sq_user"] = rek_par1["sq_user"].ToString();
                rek["sq_pass"] = rek_par1["sq_pass"].ToString();
                rek["sq_name_bis"] = rek_par1["sq_name_bis"].ToString();
                rek["sq_port_bis"] = rek_par1["sq_port_bis"].ToString();
                rek["sq_baza_bis"] = rek_par1["sq_baza_bis"].ToString();
                rek["sq_user_bis"] = rek_par1["sq_user_bis"].ToString();
                rek["sq_pass_bis"] = rek_par1["sq_pass_bis"].ToString();
                rek["wersja"] = rek_par1["wersja"].ToString();
                rek["logo"] = rek_par1["logo"].ToString();
                rek["logo_tmp"] = rek_par1["logo_tmp"].ToString();
                rek["line_konto_PLN"] = rek_par1["line_konto_PLN"].ToString();
                rek["line_swift_PLN"] = rek_par1["line_swift_PLN"].ToString();
                rek["line_konto_EUR"] = rek_par1["line_konto_EUR"].ToString();
                rek["line_swift_EUR"] = rek_par1["line_swift_EUR"].ToString();
                rek["line_konto_USD"] = rek_par1["line_konto_USD"].ToString();
                rek["line_swift_USD"] = rek_par1["line_swift_USD"].ToString();


            }
            cs.Close();
            cs.Dispose();

            // Any value that is not a substring of "TPD" becomes "N". Example: "P" stays and "X"
            // becomes "N"; "TP" also stays, because the test is Contains and not a single-letter
            // match.
            string cc2 = rek["use_KSeF"].ToString();
            if ("TPD".Contains(cc2) == false)
            {
                rek["use_KSeF"] = "N";
            }
            // Same rule with "NP": "P" stays, and anything that is not a substring of "NP" becomes
            // "N".
            string cc3 = rek["tryb_ksef_token"].ToString();
            if ("NP".Contains(cc3) == false)
            {
                rek["tryb_ksef_token"] = "N";
            }

            return rek;

        }

        /// <summary>
        /// Builds the per-user parameter row from the CV_PARAMS rows whose kod equals prc, starting
        /// from an empty row without defaults. It then copies every company, server, mail, colour,
        /// FTP and consent field from rek_par1, so only the remaining columns can differ between
        /// users. check_user passes the result through test_bazy.check_rkp.
        /// </summary>
        private DataRow get_par_prc(string csp, int prc)
        {
            MySqlConnection cs = new MySqlConnection(csp);
            // pobierz domyślne wartości do wiersza parametrów
            DataRow rek = def_par().NewRow();
            try
            {
                cs.Open();
            }
            catch
            { }
            if (cs.State == ConnectionState.Open)
            {
                // pobierz parametry z bazy danych
                string zapytanie = "SELECT * FROM CV_PARAMS WHERE klucz<>'' AND kod=" + prc.ToString();
                MySqlDataAdapter da = new MySqlDataAdapter(zapytanie, cs);
                System.Data.DataTable tb = new System.Data.DataTable();
                da.Fill(tb);
                da.Dispose();
                for (int i = 0; i < tb.Rows.Count; i++)
                {
                    DataRow row = tb.Rows[i];
                    string key = row["klucz"].ToString();
                    string val = row["wartosc"].ToString();
                    // Empty stored values are skipped, which leaves the column empty.
                    if (val.Length > 0)
                    {
                        try
                        {
                            rek[key] = val;
                        }
                        catch { }
                    }
                }
                // These values come from the current rek_par1, which at login time is the global
                // row loaded by after_start.
                rek["line_adr1"] = rek_par1["line_adr1"].ToString();
                rek["line_adr2"] = rek_par1["line_adr2"].ToString();
                rek["line_adr3"] = rek_par1["line_adr3"].ToString();
                rek["line_adr4"] = rek_par1["line_adr4"].ToString();
                rek["line_nip"] = rek_par1["line_nip"].ToString();
                rek["line_nip_prefix"] = rek_par1["line_nip_prefix"].ToString();
                rek["line_ksef_token"] = rek_par1["line_ksef_token"].ToString();
                rek["line_regon"] = rek_par1["line_regon"].ToString();
                rek["line_urzad"] = rek_par1["line_urzad"].ToString();
                rek["line_wojewodztwo"] = rek_par1["line_wojewodztwo"].ToString();
                rek["line_powiat"] = rek_par1["line_powiat"].ToString();
                rek["line_gmina"] = rek_par1["line_gmina"].ToString();
                rek["line_ulica"] = rek_par1["line_ulica"].ToString();
                rek["line_nrdomu"] = rek_par1["line_nrdomu"].ToString();
                rek["line_nrlokalu"] = rek_par1["line_nrlokalu"].ToString();
                rek["line_miejscowosc"] = rek_par1["line_miejscowosc"].ToString();
                rek["line_kodpocztowy"] = rek_par1["line_kodpocztowy"].ToString();
                rek["line_poczta"] = rek_par1["line_poczta"].ToString();
                rek["line_email"] = rek_par1["line_email"].ToString();
                rek["line_telefon"] = rek_par1["line_telefon"].ToString();
                rek["line_podmiot"] = rek_par1["line_podmiot"].ToString();
                rek["line_imie"] = rek_par1["line_imie"].ToString();
                rek["line_nazwisko"] = rek_par1["line_nazwisko"].ToString();
                rek["line_data_ur"] = rek_par1["line_data_ur"].ToString();
                rek["line_BDO"] = rek_par1["line_BDO"].ToString();

                rek["left_marg"] = rek_par1["left_marg"].ToString();
                rek["sq_name"] = rek_par1["sq_name"].ToString();
                rek["sq_port"] = rek_par1["sq_port"].ToString();
                rek["sq_baza"] = rek_par1["sq_baza"].ToString();
                rek["sq_user"] = rek_par1["sq_user"].ToString();
                rek["sq_pass"] = rek_par1["sq_pass"].ToString();
                rek["sq_name_bis"] = rek_par1["sq_name_bis"].ToString();
                rek["sq_port_bis"] = rek_par1["sq_port_bis"].ToString();
                rek["sq_baza_bis"] = rek_par1["sq_baza_bis"].ToString();
                rek["sq_user_bis"] = rek_par1["sq_user_bis"].ToString();
                rek["sq_pass_bis"] = rek_par1["sq_pass_bis"].ToString();
                rek["wersja"] = rek_par1["wersja"].ToString();
                rek["logo"] = rek_par1["logo"].ToString();
                rek["logo_tmp"] = rek_par1["logo_tmp"].ToString();
                rek["faksymile"] = rek_par1["faksymile"].ToString();
                rek["mail_foot"] = rek_par1["mail_foot"].ToString();
                rek["logo_firma"] = rek_par1["logo_firma"].ToString();
                rek["line_konto_PLN"] = rek_par1["line_konto_PLN"].ToString();
                rek["line_swift_PLN"] = rek_par1["line_swift_PLN"].ToString();
                rek["line_konto_EUR"] = rek_par1["line_konto_EUR"].ToString();
                rek["line_swift_EUR"] = rek_par1["line_swift_EUR"].ToString();
                rek["line_konto_USD"] = rek_par1["line_konto_USD"].ToString();
                rek["line_swift_USD"] = rek_par1["line_swift_USD"].ToString();

                rek["line_VAT_PLN"] = rek_par1["line_VAT_PLN"].ToString();
                rek["line_swift_VAT_PLN"] = rek_par1["line_swift_VAT_PLN"].ToString();

                rek["has_dl"] = rek_par1["has_dl"].ToString();
                rek["has_days"] = rek_par1["has_days"].ToString();
                rek["use_PDF"] = rek_par1["use_PDF"].ToString();

                rek["use_KSeF"] = rek_par1["use_KSeF"].ToString();
                rek["send_KSeF"] = rek_par1["send_KSeF"].ToString();

                rek["tryb_ksef_token"] = rek_par1["tryb_ksef_token"].ToString();
                rek["shadow"] = rek_par1["shadow"].ToString();
                rek["font"] = rek_par1["font"].ToString();
                rek["color_1"] = rek_par1["color_1"].ToString();
                rek["color_1n"] = rek_par1["color_1n"].ToString();
                rek["color_2"] = rek_par1["color_2"].ToString();
                rek["color_2n"] = rek_par1["color_2n"].ToString();
                rek["color_3"] = rek_par1["color_3"].ToString();
                rek["color_3n"] = rek_par1["color_3n"].ToString();
                rek["color_4"] = rek_par1["color_4"].ToString();
                rek["color_4n"] = rek_par1["color_4n"].ToString();
                rek["color_5"] = rek_par1["color_5"].ToString();
                rek["color_5n"] = rek_par1["color_5n"].ToString();
                rek["color_6"] = rek_par1["color_6"].ToString();
                rek["color_6n"] = rek_par1["color_6n"].ToString();
                rek["color_7"] = rek_par1["color_7"].ToString();
                rek["color_7n"] = rek_par1["color_7n"].ToString();
                rek["color_8"] = rek_par1["color_8"].ToString();
                rek["color_8n"] = rek_par1["color_8n"].ToString();
                rek["color_9"] = rek_par1["color_9"].ToString();
                rek["color_9n"] = rek_par1["color_9n"].ToString();
                rek["waluta_0"] = rek_par1["waluta_0"].ToString();
                rek["waluta_1"] = rek_par1["waluta_1"].ToString();
                rek["waluta_2"] = rek_par1["waluta_2"].ToString();
                rek["waluta_3"] = rek_par1["waluta_3"].ToString();
                rek["waluta_4"] = rek_par1["waluta_4"].ToString();
                rek["waluta_5"] = rek_par1["waluta_5"].ToString();
                rek["waluta_6"] = rek_par1["waluta_6"].ToString();
                rek["waluta_7"] = rek_par1["waluta_7"].ToString();
                rek["waluta_8"] = rek_par1["waluta_8"].ToString();
                rek["waluta_9"] = rek_par1["waluta_9"].ToString();
                rek["ows"] = rek_par1["ows"].ToString();
                rek["help"] = rek_par1["help"].ToString();
                rek["stopka1"] = rek_par1["stopka1"].ToString();
                rek["stopka2"] = rek_par1["stopka2"].ToString();


                rek["blok_SMS"] = rek_par1["blok_SMS"].ToString();
                rek["tresc_SMS"] = rek_par1["tresc_SMS"].ToString();
                rek["br_adresat0"] = rek_par1["br_adresat0"].ToString();
                rek["br_login0"] = rek_par1["br_login0"].ToString();
                rek["br_pass_main"] = rek_par1["br_pass_main"].ToString();
                rek["br_adresat1"] = rek_par1["br_adresat1"].ToString();
                rek["br_adresat2"] = rek_par1["br_adresat2"].ToString();
                rek["br_adresat3"] = rek_par1["br_adresat3"].ToString();
                rek["br_nadawca"] = rek_par1["br_nadawca"].ToString();
                rek["br_smtp"] = rek_par1["br_smtp"].ToString();
                rek["br_s_port"] = rek_par1["br_s_port"].ToString();
                rek["br_pop"] = rek_par1["br_pop"].ToString();
                rek["br_p_port"] = rek_par1["br_p_port"].ToString();
                rek["br_ssl"] = rek_par1["br_ssl"].ToString();
                rek["br_password"] = rek_par1["br_password"].ToString();
                rek["br_blok"] = rek_par1["br_blok"].ToString();

                rek["post_server"] = rek_par1["post_server"].ToString();
                rek["post_port"] = rek_par1["post_port"].ToString();
                rek["post_deliv"] = rek_par1["post_deliv"].ToString();
                rek["post_SSL"] = rek_par1["post_SSL"].ToString();
                rek["post_user"] = rek_par1["post_user"].ToString();
                rek["post_pass"] = rek_par1["post_pass"].ToString();

                rek["ftp_server"] = rek_par1["ftp_server"].ToString();
                rek["ftp_user"] = rek_par1["ftp_user"].ToString();
                rek["ftp_pass"] = rek_par1["ftp_pass"].ToString();
                rek["ftp_folder"] = rek_par1["ftp_folder"].ToString();
                rek["ftp_serv_exp"] = rek_par1["ftp_serv_exp"].ToString();
                rek["ftp_user_exp"] = rek_par1["ftp_user_exp"].ToString();
                rek["ftp_pass_exp"] = rek_par1["ftp_pass_exp"].ToString();
                rek["ftp_fol_exp"] = rek_par1["ftp_fol_exp"].ToString();
                rek["ftp_fol_imp"] = rek_par1["ftp_fol_imp"].ToString();
                rek["ftp_www_name"] = rek_par1["ftp_www_name"].ToString();
                rek["ftp_del_dni"] = rek_par1["ftp_del_dni"].ToString();
                rek["ftp_format"] = rek_par1["ftp_format"].ToString();

                rek["client_id"] = rek_par1["client_id"].ToString();
                rek["client_secret"] = rek_par1["client_secret"].ToString();


                rek["konto_PLN"] = rek_par1["konto_PLN"].ToString();
                rek["konto_EUR"] = rek_par1["konto_EUR"].ToString();
                rek["konto_USD"] = rek_par1["konto_USD"].ToString();
                string cv_vat = rek_par1["konto_VAT"].ToString();
                rek["konto_VAT"] = cv_vat;

                rek["adresaci_fak"] = rek_par1["adresaci_fak"].ToString();

                rek["zgoda_A"] = rek_par1["zgoda_A"].ToString();
                rek["zgoda_B"] = rek_par1["zgoda_B"].ToString();
                rek["zgoda_C"] = rek_par1["zgoda_C"].ToString();
                rek["zgoda_Z1"] = rek_par1["zgoda_Z1"].ToString();
                rek["zgoda_Z2"] = rek_par1["zgoda_Z2"].ToString();
                rek["info_RODO"] = rek_par1["info_RODO"].ToString();

            }
            cs.Close();
            cs.Dispose();
            return rek;


        }

        private void tb_login_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) moves focus from the login box to the password box.
            if (e.KeyChar == 13)
            {
                tb_pass.Select();
            }
        }

        private void tb_pass_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus out of tb_pass, which raises its Leave event and so starts the
            // login check.
            if (e.KeyChar == 13)
            {
                dtp_od.Select();
            }
        }

        /// <summary>
        /// Login runs when focus leaves the password box, by Enter or by a click elsewhere. A
        /// failed check hides the login panel and leaves its message in lab_user; bt_log then
        /// brings the panel back through set_ro(true).
        /// </summary>
        private void tb_pass_Leave(object sender, EventArgs e)
        {
            // sprawdź usera i hasło
            state = check_user(tb_login.Text, tb_pass.Text);
            lb_stat.Text = state;
            // zablokuj pasek
            if (state == "USER" || state == "ADMIN")
            {
                set_ro(false);
                if (state == "USER")
                {
                    user_menu();
                }
                else if (state == "ADMIN")
                {
                    menu_admin();
                }

            }
            else
            {
                // logowanie nieudane
                this.pn_login.Visible = false;
                this.lab_user.Visible = true;
                this.bt_log.Visible = true;
                menu_close();
            }
        }

        private void prcMenuItem_Click(object sender, EventArgs e)
        {
            // otwórz użytkowników i kody dostępu
            string ident = "CMV";
            // Opens the staff form in ADMIN mode. tab_prac is reloaded afterwards, so changed
            // logins and passwords work at the next login.
            form_prc f = new form_prc(ident, cs, cs_dod, rek_par1, akt_user, "ADMIN");
            f.ShowDialog();
            fill_prac();
        }

        private void opcMenuItem_Click(object sender, EventArgs e)
        {
            // otwórz formularz opcje programu Klinika
            DataRow p_set = rek_par1;
            // form_par_A receives the local table, the row, the file name and the connection; a
            // Tag of "1" from it closes the main window.
            form_par_A ff = new form_par_A(tab_par, p_set, plk_par, cs, state, akt_user);
            ff.ShowDialog();
            if (ff.Tag.ToString() == "1")
            {
                this.Close();
            }
        }

        /// <summary>
        /// Logged-out menu with a close entry and a demo-data entry; assigning Menu replaces any
        /// menu set earlier.
        /// </summary>
        private void menu_close()
        {
            MainMenu mm = new MainMenu();
            MenuItem m1 = new MenuItem("Zamknij program");
            MenuItem m2 = new MenuItem("Generuj dane demo");
            mm.MenuItems.Add(m1);
            mm.MenuItems.Add(m2);
            m1.Click += new EventHandler(bt_end_Click);
            m2.Click += new EventHandler(lb_demo_Click);
            Menu = mm;
        }
        /// <summary>
        /// Administrator menu with settings, staff and close.
        /// </summary>
        private void menu_admin()
        {
            MainMenu mm = new MainMenu();
            MenuItem m0 = new MenuItem("Ustawienia / Parametry");
            MenuItem m1 = new MenuItem("Użytkownicy / Kody dostępu");
            MenuItem m2 = new MenuItem("Zamknij");
            mm.MenuItems.Add(m0);
            mm.MenuItems.Add(m1);
            mm.MenuItems.Add(m2);
            m0.Click += new EventHandler(opcMenuItem_Click);
            m1.Click += new EventHandler(prcMenuItem_Click);
            m2.Click += new EventHandler(bt_end_Click);
            Menu = mm;
        }

        /// <summary>
        /// Checks the credentials against tab_prac and returns "" on failure, "ADMIN" for an admin
        /// row and "USER" for other rows. Passwords are compared in encrypted form. A row holding
        /// the encrypted empty password is a first login: the password is asked for again, saved,
        /// and the login goes on. Only the USER path loads per-user parameters, the temp folder,
        /// module flags, the date check, the chat timer and the order list.
        /// </summary>
        private string check_user(string log, string pas)
        {
            state = "LOGIN";
            lb_stat.Text = state;
            rt_info.Text = "";
            // An empty login or password is rejected before any lookup; the caller treats "" as a
            // failed login.
            if (log.Length == 0 || pas.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Ani login, ani hasło nie mogą być puste...", "Nic z tego...");
                return "";
            }
            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Przed sprawdzeniem");
            }
            // The typed password is encrypted with the same fixed key used for stored passwords,
            // so the comparison needs no decryption of stored values.
            string ha = test_bazy.Encrypt(pas, true, "1234");
            // Encrypted form of an empty password, used to recognise accounts that have no
            // password yet.
            string e0 = test_bazy.Encrypt("", true, "1234");
            // sprawdź dane logowania
            DataRow rek = null;
            // sprawdź login i hasło
            DataRow[] dd = tab_prac.Select("login='" + log.Trim().Replace("'", "''") + "' AND haslo='" + ha.Trim().Replace("'", "''") + "'");
            // The Select expression above doubles single quotes because login and password are
            // placed inside a DataTable.Select filter. A match on both values takes the first row.
            if (dd.Length != 0)
            {
                rek = dd[0];
            }
            else
            {
                // sprawdź czy jest zerowe hasło
                dd = tab_prac.Select("login='" + log.Trim().Replace("'", "''") + "'");
                // No row has this login at all.
                if (dd.Length == 0)
                {
                    lab_user.Text = "Błędne dane logowania!...";
                    return "";
                }
                // zerowe hasło lub błędne hasło
                rek = dd[0];
                string hh = rek["haslo"].ToString();
                // The stored value equals the empty-password form, so this is a first login.
                // Example: a new account logs in with a chosen password and repeats it in
                // f_ask_name; the encrypted password is then saved and also written into the
                // cached row.
                if (hh == e0)
                {
                    // pierwsze logowanie - powtórz nowe hasło (Esc zostawia "NO")
                    f_ask_name fan = new f_ask_name("NO", "HASLO", rek_par1, akt_user);
                    fan.ShowDialog();
                    // The dialog returns "NO" when cancelled, "HAS_DLG" when the password is too
                    // short, and otherwise the repeated text, which must equal pas.
                    string nh = ((opis_pliku)fan.Tag).nazwa;
                    if (nh == "NO")
                    {
                        lab_user.Text = "Hasło musi być powtórzone...";
                        return "";
                    }
                    else if (nh == "HAS_DLG")
                    {
                        lab_user.Text = "Zbyt krótkie hasło...";
                        return "";
                    }
                    else if (nh != pas)
                    {
                        lab_user.Text = "Błędnie powtórzone hasło...";
                        return "";
                    }

                    int aid = Convert.ToInt32(rek["cv_pra_id"]);
                    // The new password is saved to CV_PRA and to the cached row, so a second login
                    // in this session matches in the first Select.
                    zapisz_haslo(aid, ha);
                    rek["haslo"] = ha;
                }
                // niepoprawne hasło
                else if (ha != hh)
                {
                    lab_user.Text = "Błędne hasło...";
                    return "";
                }
            }
            // przepisz dane do aktualnego usera
            akt_user = new CV_user();
            // Admin rows finish here. Per-user parameters, temp folder, flags, the date check and
            // the order grid are not set up for them.
            if (rek["admin"].ToString() == "T")
            {
                akt_user.id = Convert.ToInt32(rek["cv_pra_id"]);
                akt_user.kod = Convert.ToInt32(rek["kod"]);
                akt_user.imie = rek["imie"].ToString();
                akt_user.nazwisko = rek["nazwisko"].ToString();
                akt_user.admin = "T";
                akt_user.recepcja = "";
                akt_user.lekarz = "";
                string p1 = rek["haslo"].ToString();
                try
                {
                    // The stored password is decrypted for akt_user.haslo; if decryption throws,
                    // the encrypted text is kept.
                    p1 = test_bazy.Decrypt(p1, true, "1234");
                }
                catch
                { }
                akt_user.haslo = p1;
                akt_user.login = rek["login"].ToString();
                // Ticks divided by 10000 gives milliseconds; this value identifies the session row
                // in CV_PRA_LOG.
                akt_user.ticks = DateTime.Now.Ticks / 10000;
                lab_user.Text = akt_user.imie + " " + akt_user.nazwisko;
                lab_user.Text += " (Administrator)";
                // Can return an older ticks value when the same kod logged in less than 5 seconds
                // ago.
                akt_user.ticks = zapisz_wejscie(akt_user.id, akt_user.kod, akt_user.ticks);
                rt_info.Text = "Działasz w trybie Administratora";
                // dostępne menu administratora
                return "ADMIN";
            }
            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Pobierz dane USER-a");
            }
            // user
            akt_user.id = Convert.ToInt32(rek["cv_pra_id"]);
            akt_user.kod = Convert.ToInt32(rek["kod"]);
            akt_user.imie = rek["imie"].ToString().Trim();
            akt_user.nazwisko = rek["nazwisko"].ToString().Trim();

            rt_info.Text = rek["user_info"].ToString().Trim();

            akt_user.admin = "N";
            akt_user.recepcja = rek["recepcja"].ToString().Trim();
            akt_user.lekarz = rek["lekarz"].ToString().Trim();
            string p2 = rek["haslo"].ToString();
            try
            {
                p2 = test_bazy.Decrypt(p2, true, "1234");
            }
            catch
            { }
            akt_user.haslo = p2;
            akt_user.login = rek["login"].ToString();
            akt_user.ticks = DateTime.Now.Ticks / 10000;
            // From here on, the per-user parameters replace the global row for the rest of the
            // session.
            DataRow rkp = this.get_par_prc(cs, akt_user.kod);

            rek_par1 = test_bazy.check_rkp(rkp);



            bool ok1 = true;

            ok1 = true;

            // An empty temp_pth falls back to a fixed folder, which is created when missing. If
            // creation fails, a message is shown and the fixed folder is tried once more, ignoring
            // a second failure.
            temp_pth = rek_par1["temp_pth"].ToString().Trim();
            if (temp_pth.Length == 0)
            {
                rek_par1["temp_pth"] = "c:\\temp_cv";
                temp_pth = rek_par1["temp_pth"].ToString();
            }
            if (!Directory.Exists(temp_pth))
            {
                try
                {
                    Directory.CreateDirectory(temp_pth);
                }
                catch
                {
                    ok1 = false;
                }
            }
            if (!ok1)
            {
                System.Windows.Forms.MessageBox.Show("Nie udało się utworzyć foldera: " + temp_pth + ", spróbuj utworzyć go ręcznie lub zmień ustawienia folderu tymczasowego...", "Problem uprawnień?");
                rek_par1["temp_pth"] = "c:\\temp_cv";
                temp_pth = rek_par1["temp_pth"].ToString();
                if (!Directory.Exists(temp_pth))
                {
                    try
                    {
                        Directory.CreateDirectory(temp_pth);
                    }
                    catch { }
                }
            }


            // Module flags come from the user's row and are then limited by the licence, so a user
            // right without the matching licence right stays false.
            string ss_klinika = rek["stat_KLN"].ToString().Trim(); // Klinika
            u_KLN = ss_klinika;

            MGZ = ss_klinika.Length == 0 ? false : true;
            if (!is_lic("KLN"))
                MGZ = false;


            string ss_KLN = rek["stat_CRD"].ToString().Trim(); // CRD
            u_CRD = ss_KLN;

            CRD = ss_KLN.Length == 0 ? false : true;
            if (!is_lic("CRD"))
                CRD = false;

            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Sprawdź datę bieżącą");
            }
            // sprawdź datę bieżącą
            DateTime dt = DateTime.Now;
            
            DateTime ntm = dt;
            // If fetching the network time throws, ntm stays equal to the local time and the check
            // below passes.
            try
            {
                ntm = cv_proc.GetNistTime3();
            }
            catch { }


            // When the local clock shows a different calendar day, the window closes; Close raises
            // FormClosing, whose handler ends the process.
            if (dt.Date != ntm.Date)
            {
                // dawaj na wyjście z programu
                System.Windows.Forms.MessageBox.Show("Dziś jest: " + ntm.ToShortDateString() + " a w Twoim komputerze jest: " + dt.ToShortDateString() + System.Environment.NewLine + "błędna data może spowodować błędy - popraw i uruchom ponownie...", "Błędna data systemowa !!!");
                Close();
            }


            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Zapisz wejście");
            }
            // The entry log row is written only for users who get this far.
            akt_user.ticks = zapisz_wejscie(akt_user.id, akt_user.kod, akt_user.ticks);
            lab_user.Text = akt_user.imie + " " + akt_user.nazwisko;
            lab_user.Text += " (";
            if (akt_user.recepcja == "T")
                lab_user.Text += "recepcja, ";
            if (akt_user.lekarz == "T")
                lab_user.Text += "lekarz, ";
            lab_user.Text += ")";

            // The doctor tab shows the user's code and name, and it is enabled only when lekarz is
            // T.
            tbc_main.TabPages["tab_LEK"].Text = "[" + akt_user.kod.ToString() + "] " + akt_user.imie + " " + akt_user.nazwisko + " - ZLECENIA BIEŻĄCE";
            if (akt_user.lekarz != "T")
            {
                tbc_main.TabPages["tab_LEK"].Enabled = false;
            }
            else
                tbc_main.TabPages["tab_LEK"].Enabled = true;

            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Sprawdź zadania");
            }
            // trwa inicjalizacja
            // ustaw połączenie na duże tabele
            cs = "Server = '" + msq_name + "'; Database = '" + msq_baza + "'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass + "';";
            if (msq_port.Length > 0)
            {
                cs = "Server = '" + msq_name + "'; Port = " + msq_port + "; Database = '" + msq_baza + "'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass + "';";
            }

            // The main connection string has been rebuilt from the same msq_ fields as in the
            // constructor, and a new shared connection object goes with it.
            sc = new MySqlConnection(cs);          
           



            // One chat check runs right away and the timer repeats it every minute; timer_CHT set
            // to NIE turns off both.
            if (rek_par1["timer_CHT"].ToString() != "NIE")
            {
                check_chat(akt_user, rek_par1);
            }

            if (rek_par1["timer_CHT"].ToString() != "NIE")
            {
                // Enabled is set before Interval, and the timer is started with an interval of 60
                // 000 ms.
                timer1.Enabled = true;
                timer1.Interval = 60 * 1000;
                timer1.Start();
            }
            int kod = akt_user.kod;
            DateTime dt_od = dtp_od.Value.Date;
            DateTime dt_do = dtp_do.Value.Date;

            // Fills grid_main with this user's orders for the range currently in the pickers.
            lista_zlec(kod, dt_od, dt_do);


            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Sprawdź fiskalną");
            }
            
            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Sprawdź magazyny i serwisy");
            }

            if (tryb_check)
            {
                System.Windows.Forms.MessageBox.Show("Koniec sprawdzań USER-a");
            }
            // zakończono - trwa program
            return "USER";
        }

        /// <summary>
        /// Logout: closes the session row, returns to the logged-out layout, clears the credentials
        /// and sets state back to START; set_ro puts focus on tb_login.
        /// </summary>
        private void bt_log_Click(object sender, EventArgs e)
        {
            // zapisz wyjście
            zapisz_wyjscie(akt_user.id, akt_user.kod, akt_user.ticks);
            set_ro(true);
            menu_close();
            tb_login.Text = "";
            tb_pass.Text = "";
            state = "START";
            lb_stat.Text = state;
        }

        /// <summary>
        /// User menu with programs, options, chat and end-of-work entries. The top-level end item
        /// and the close entry in the programs submenu share endMenuItem_Click.
        /// </summary>
        private void user_menu()
        {

            MenuItem proMenuItem = new MenuItem("Programy pomocnicze");
            MenuItem oMenuItem = new MenuItem("Opcje dodatkowe");
            MenuItem cMenuItem = new MenuItem("Komunikator");
            MenuItem eMenuItem = new MenuItem("Koniec pracy");
            MenuItem CRD_MenuItem = new MenuItem("CRD - centralny rejestr dokumentów");
            MenuItem endMenuItem = new MenuItem("Koniec pracy - zamknij program");
            MenuItem outMenuItem = new MenuItem("Koniec pracy - wyłącz komputer");
            MenuItem opc_MenuItem = new MenuItem("Ustawienia użytkownika");
            MenuItem prc_MenuItem = new MenuItem("Pracownicy");
            MenuItem TBK_MenuItem = new MenuItem("Tabela kursów");
            MenuItem info_MenuItem = new MenuItem("Informacje o programie");
            MenuItem WWW_MenuItem = new MenuItem("Strona Obvavan");
            MenuItem help_MenuItem = new MenuItem("Pomoc");

            MainMenu mm = new MainMenu();
            mm.MenuItems.Add(proMenuItem);
            mm.MenuItems.Add(oMenuItem);
            mm.MenuItems.Add(cMenuItem);
            mm.MenuItems.Add(eMenuItem);



            proMenuItem.MenuItems.Add(CRD_MenuItem);
            proMenuItem.MenuItems.Add("-");
            proMenuItem.MenuItems.Add(endMenuItem);
            proMenuItem.MenuItems.Add(outMenuItem);
            oMenuItem.MenuItems.Add(opc_MenuItem);
            oMenuItem.MenuItems.Add(TBK_MenuItem);
            oMenuItem.MenuItems.Add("-");
            oMenuItem.MenuItems.Add(info_MenuItem);
            oMenuItem.MenuItems.Add(WWW_MenuItem);
            oMenuItem.MenuItems.Add(help_MenuItem);

            eMenuItem.Click += new EventHandler(endMenuItem_Click);
            endMenuItem.Click += new EventHandler(endMenuItem_Click);
            outMenuItem.Click += new EventHandler(outMenuItem_Click);
            opc_MenuItem.Click += new EventHandler(opc_MenuItem_Click);
            cMenuItem.Click += new EventHandler(chatMenuItem_Click);
            CRD_MenuItem.Click += new EventHandler(CRD_MenuItem_Click);
            prc_MenuItem.Click += new EventHandler(PRC_MenuItem_Click);
            TBK_MenuItem.Click += new EventHandler(TBK_MenuItem_Click);
            info_MenuItem.Click += new EventHandler(info_MenuItem_Click);
            WWW_MenuItem.Click += new EventHandler(WWW_MenuItem_Click);
            help_MenuItem.Click += new EventHandler(help_MenuItem_Click);
            Menu = mm;

        }

        private void PRC_MenuItem_Click(object sender, EventArgs e)
        {
            // otwórz programy pracowników
            string ident = "CMV";
            Form fnew = null;
            // Opened without a dialog, so the main window stays usable and tab_prac is not
            // reloaded afterwards.
            fnew = new form_prc(ident, cs, cs_dod, rek_par1, akt_user, "ADMIN");
            fnew.Show();
            if (fnew != null)
            {
                fnew.BringToFront();
            }
        }

        private void opc_MenuItem_Click(object sender, EventArgs e)
        {
            // otwórz formularz opcje programu Klinika
            DataRow p_set = rek_par1;
            // Same as the admin settings entry; a Tag of "1" closes the main window.
            form_par_A ff = new form_par_A(tab_par, p_set, plk_par, cs, state, akt_user);
            ff.ShowDialog();
            if (ff.Tag.ToString() == "1")
            {
                this.Close();
            }
        }

        private void TBK_MenuItem_Click(object sender, EventArgs e)
        {
            // Currency rate table in mode "M", opened without a dialog.
            tab_kur ff = new tab_kur(cs, "M");
            ff.Show();
        }

        private void endMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void outMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the Windows shutdown command with a zero timeout and no console window.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("shutdown", "/s /t 0") { CreateNoWindow = true, UseShellExecute = false });

        }
        private void chatMenuItem_Click(object sender, EventArgs e)
        {

            if (Application.OpenForms["MAIN_CHAT"] == null)   // komunikator w wątku programu: pod Mono okna w drugim wątku UI zawieszają X11
            {
                try
                {
                    new chat_Thread("KLN", cs, cs_dod, rek_par1, akt_user).StartUiThread();
                }
                catch
                { }
            }
        }

        private void info_MenuItem_Click(object sender, EventArgs e)
        {

        }

        private void WWW_MenuItem_Click(object sender, EventArgs e)
        {
            // Without network access a message is shown and nothing opens.
            if (!cv_proc.check_internet())
            {
                System.Windows.Forms.MessageBox.Show("Brak dostępu do internetu...", "Spróbuj innym razem...");
                return;
            }
            // A plain window hosting a WebBrowser. KeyPreview together with the two Esc handlers
            // lets Esc close it.
            Form wwwForm = new Form()
            {
                Width = 1200,
                Height = 600,
                AutoScroll = true,
                HorizontalScroll = { Enabled = true },
                KeyPreview = true
            };
            wwwForm.KeyPress += new KeyPressEventHandler(frm_web_KeyPress);


            WebBrowser wb1 = new WebBrowser();
            string help = "http://www.vendor.example/index.php";
            wwwForm.Text = "Strona OBVAVAN";

            wb1.Navigate(help);

            wb1.Dock = DockStyle.Fill;
            wb1.Width = 1200;
            wb1.Height = 600;
            wb1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            wb1.PreviewKeyDown += new PreviewKeyDownEventHandler(wb1_PreviewKeyDown);
            // Add the WebBrowser to the form display area
            wwwForm.Controls.Add(wb1);
            // Display the form
            wwwForm.Show();
            wb1.Focus();
        }
        private void help_MenuItem_Click(object sender, EventArgs e)
        {
            Form wwwForm = new Form()
            {
                Width = 1024,
                Height = 600,
                AutoScroll = true,
                HorizontalScroll = { Enabled = true },
                KeyPreview = true
            };
            wwwForm.KeyPress += new KeyPressEventHandler(frm_web_KeyPress);


            WebBrowser wb1 = new WebBrowser();
            // The help parameter is wrapped in a paragraph and set as the page content, so any
            // markup in it is rendered.
            string help = rek_par1["help"].ToString();


            string html = string.Format("<html><body><p>{0}</p></body></html>", help);
            wwwForm.Text = "Help";

            wb1.DocumentText = html;

            wb1.Dock = DockStyle.Fill;
            wb1.Width = 1024;
            wb1.Height = 600;
            wb1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            wb1.PreviewKeyDown += new PreviewKeyDownEventHandler(wb1_PreviewKeyDown);


            wwwForm.Controls.Add(wb1);
            wwwForm.Show();
            wb1.Focus();
        }

        /// <summary>
        /// Wciśnięcie klawisza Esc zamyka formularz
        /// </summary>
        private void wb1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Disposes whichever form is active when Esc reaches the browser; while the browser
            // has focus, that is its own window.
            Form wwwForm = Form.ActiveForm;
            if (e.KeyCode == Keys.Escape)
            {
                wwwForm.Dispose();
                return;
            }
        }

        /// <summary>
        /// Wciśnięcie klawisza Esc zamyka formularz
        /// </summary>
        private void frm_web_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Esc rule for key presses that the window receives through KeyPreview.
            Form wwwForm = Form.ActiveForm;
            if ((int)e.KeyChar == 27)
            {
                wwwForm.Dispose();
                return;
            }
        }



        private void CRD_MenuItem_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// With ro true the window shows the logged-out layout: an empty MenuStrip becomes
        /// MainMenuStrip, the login panel appears with focus on tb_login, and the working buttons,
        /// pickers and filters are disabled while the tab control and filter panel are hidden. With
        /// ro false the panel hides, bt_log and lab_user show, and the rest is enabled and shown.
        /// </summary>
        private void set_ro(bool ro)
        {
            if (ro)
            {
                MenuStrip ms = new MenuStrip();
                try
                {
                    Controls.Remove(ms);
                }
                catch { }
                MainMenuStrip = ms;
                this.Controls.Add(ms);
                ms.Visible = true;


                this.bt_log.Visible = false;
                this.lab_user.Visible = false;

                pn_login.Visible = true;
                this.tb_login.Select();
            }
            else
            {
                this.pn_login.Visible = false;
                this.bt_log.Visible = true;
                this.lab_user.Visible = true;
            }
            this.bt_grafik.Enabled = !ro;
            this.bt_pacjent.Enabled = !ro;
            this.bt_prac.Enabled = !ro;

            this.bt_SMS.Enabled = !ro;
            this.bt_form.Enabled = !ro;
            bt_usl.Enabled = !ro;
            this.dtp_od.Enabled = !ro;
            this.dtp_do.Enabled = !ro;

            this.ch_new.Enabled = !ro;
            this.ch_akt.Enabled = !ro;
            this.ch_old.Enabled = !ro;

            this.ch_pt.Enabled = !ro;
            this.ch_npt.Enabled = !ro;

            this.lb_do.Enabled = !ro;
            this.lb_ref.Enabled = !ro;
            this.lb_clear.Enabled = !ro;

            this.tbc_main.Visible = !ro;
            this.panel1.Visible = !ro;

        }

        /// <summary>
        /// Opens the schedule form at the day in dtp_od for reception or doctor users; other users
        /// get only a message.
        /// </summary>
        private void bt_grafik_Click(object sender, EventArgs e)
        {
            // edytuj grafik
            // ustaw aktualny dzień na górze
            if (akt_user.recepcja == "T" || akt_user.lekarz == "T")
            {
                DateTime dod = dtp_od.Value.Date;


                Form_grafik fg = new Form_grafik(this.rek_par1, this.akt_user, dod, cs, cs_dod);
                if (!fg.IsDisposed) fg.Show();   // bez bazy grafik pokazał komunikat i się zamknął
                return;
            }
            MessageBox.Show("Dostęp do grafika tylko dla recepcji i lekarzy...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Opens the patient file as a dialog for reception or doctor users, starting with the
        /// current search text.
        /// </summary>
        private void bt_pacjent_Click(object sender, EventArgs e)
        {
            if (akt_user.recepcja == "T" || akt_user.lekarz == "T")
            {
                string seek = tb_seek.Text.Trim();
                form_pcj f = new form_pcj(cs, cs_dod, seek, akt_user, this.rek_par1);
                f.ShowDialog();


                return;
            }
            MessageBox.Show("Dostęp do kartoteki pacjentów tylko dla recepcji i lekarzy...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }





        /// <summary>
        /// Fallback menu after a failed start, offering server settings and close. It sets state to
        /// SET, which keeps Activated from refreshing the lists.
        /// </summary>
        private void short_menu()
        {


            ToolStripMenuItem ustMenuItem = new ToolStripMenuItem("Ustawienia");
            ToolStripMenuItem endMenuItem3 = new ToolStripMenuItem("Zamknij");
            MenuStrip ms = new MenuStrip();
            try
            {
                Controls.Remove(ms);
            }
            catch { }
            MainMenuStrip = ms;
            ms.Items.Add(ustMenuItem);
            ms.Items.Add(endMenuItem3);
            ustMenuItem.Click += new EventHandler(ustMenuItem_Click);

            endMenuItem3.Click += new EventHandler(bt_end_Click);


            this.Controls.Add(ms);
            ms.Visible = true;
            state = "SET";
        }
        private void ustMenuItem_Click(object sender, EventArgs e)
        {
            // otwórz okno o danych serwera
            f_server ff = new f_server(tab_par, plk_par, cs, state);
            // f_server edits the server settings in cv_opc.xml; a Tag of "1" closes the window.
            ff.ShowDialog();
            if (ff.Tag.ToString() == "1")
            {
                this.Close();
            }
        }
        private void bt_end_Click(object sender, EventArgs e)
        {
            // Mono nie zamyka wyłączonego okna (bez licencji)
            this.Enabled = true;
            Close();
        }
        /// <summary>
        /// Runs on every activation. It closes the window when the constructor asked for that,
        /// offers to delete an inactive licence, and refreshes the visit list for a logged-in user,
        /// so returning from any other window reloads the data.
        /// </summary>
        private void Form_KLINIKA_Activated(object sender, EventArgs e)
        {
            if (czy_close || spec_start == "X")
            {
                this.Enabled = true;
                this.Close();
            }

            if (!let_run)
            {
                // Yes removes the six licence keys and closes the window. No keeps the licence,
                // and the question comes back at the next activation.
                if (System.Windows.Forms.MessageBox.Show("Skasować licencję?", "Możesz użyć licencji 'demo'", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // wyczyść dane
                    System.Configuration.Configuration config2 = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                    config2.AppSettings.Settings.Remove("user_info");
                    config2.AppSettings.Settings.Remove("user_nip");
                    config2.AppSettings.Settings.Remove("user_login");
                    config2.AppSettings.Settings.Remove("user_pass");
                    config2.AppSettings.Settings.Remove("user_enid");
                    config2.AppSettings.Settings.Remove("user_logo");
                    config2.Save();
                    this.Tag = "1";
                    this.Enabled = true;
                    this.Close();
                }
            }


            // odśwież dane
            if (state == "USER")
                fast_ref();
        }


        // sprawdź połączenie i bazy po starcie programu
        // uzupełnij pozostałe tabele narzędziowe
        private bool after_start(bool always)
        {
            // Does its work only in state START. Both servers must answer (is_serwer), then both
            // schemas are checked and seeded (sprawdz_baze). On success the global parameters are
            // loaded, the temp folder prepared, staff cached and the login panel shown with state
            // LOGIN; any failure installs short_menu instead. Returns whether the login panel is
            // ready.
            bool ok1 = false;

            try
            {
                // Closing the shared connection and clearing the pools makes the checks below open
                // new physical connections with the current settings.
                sc.Close();
            }
            catch { }

            try
            {
                MySqlConnection.ClearPool(sc);
            }
            catch { }
            MySqlConnection.ClearAllPools();

            if (state == "START")
            {
                bool sr1 = is_serwer(1);
                bool sr2 = is_serwer(2);
                // Short pauses between the steps of the two checks.
                Thread.Sleep(100);
                if (sr1 && sr2)
                {
                    // mysql działa - sprawdź połączenie
                    bool sb1 = sprawdz_baze(always, 1);
                    Thread.Sleep(100);
                    bool sb2 = sprawdz_baze(always, 2);
                    if (sb1 && sb2)
                    {
                        // ustaw parametry z bazy danych
                        DataRow rkp = this.get_par(cs);

                        rek_par1 = test_bazy.check_rkp(rkp);



                        bool ok_1 = true;

                        temp_pth = rek_par1["temp_pth"].ToString().Trim();
                        if (temp_pth.Length == 0)
                        {
                            rek_par1["temp_pth"] = "c:\\temp_cv";
                            temp_pth = "c:\\temp_cv";
                        }
                        if (!Directory.Exists(temp_pth))
                        {
                            try
                            {
                                Directory.CreateDirectory(temp_pth);
                            }
                            catch
                            {
                                ok_1 = false;
                            }
                        }
                        if (!ok_1)
                        {
                            System.Windows.Forms.MessageBox.Show("Nie udało się utworzyć foldera: (" + temp_pth + "), spróbuj utworzyć go ręcznie lub zmień ustawienia folderu tymczasowego...", "Problem uprawnień?");
                            rek_par1["temp_pth"] = "c:\\temp_cv";
                            temp_pth = "c:\\temp_cv";
                            if (!Directory.Exists(temp_pth))
                            {
                                try
                                {
                                    Directory.CreateDirectory(temp_pth);
                                }
                                catch { }
                            }
                        }







                        // pobierz tabele
                        fill_prac();
                        // fill_prac has just cached the staff table that check_user searches.
                        ok1 = true;
                    }
                    else
                    {
                        // Tells which database failed, the main or the auxiliary one.
                        MessageBox.Show("Baza główna: " + msq_baza + " " + (sb1 ? "OK" : "error") + System.Environment.NewLine + "Baza pomocnicza: " + this.msq_baza_bis + " " + (sb2 ? "OK" : "error"));
                        ok1 = false;
                    }
                    if (ok1)
                    {
                        if (tryb_check)
                        {
                            System.Windows.Forms.MessageBox.Show("Po FILL");
                        }
                        // pokaż login
                        this.pn_login.Visible = true;
                        // na potrzeby programisty
                        if (System.IO.File.Exists("c:\\demo_ssz.") || System.IO.File.Exists("d:\\demo_ssz."))
                        {
                            tb_login.Text = "s";
                            tb_pass.Text = "s";
                        }
                        // From here on a login is expected.
                        state = "LOGIN";

                    }
                }
                if (ok1 == false)
                {
                    // Any failure before login leaves only server settings and close in the menu.
                    short_menu();
                }

            }


            return ok1;
        }


        // sprawdź czy serwer działa
        private bool is_serwer(int nr_bazy)
        {
            // Checks that server nr_bazy (1 main, 2 auxiliary) accepts a login to its database. If
            // not, it connects to the mysql system database with the same account, creates the
            // database when it is missing and tries again. Any other nr_bazy returns true. On
            // failure it shows the server, database, port and user.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try
            {
                sc.Close();
            }
            catch { }
            try
            {
                sc.Dispose();
            }
            catch { }
            try
            {
                MySqlConnection.ClearPool(sc);
            }
            catch { }
            MySqlConnection.ClearAllPools();
            string cs1 = "";
            if (nr_bazy == 1)
            {
                // Connection string for the main database; Port is included only when set.
                cs1 = "Server='" + msq_name + "'; ";
                if (msq_port.Length > 0)
                {
                    cs1 += "Port=" + msq_port + "; ";
                }

                cs1 += "Database='" + msq_baza + "'; ";
                cs1 += "Uid='" + msq_user + "'; ";
                cs1 += "Pwd='" + msq_pass + "';";
            }
            else if (nr_bazy == 2)
            {
                cs1 = "Server='" + msq_name_bis + "'; ";
                if (msq_port_bis.Length > 0)
                {
                    cs1 += "Port=" + msq_port_bis + "; ";
                }
                cs1 += "Database='" + msq_baza_bis + "'; ";
                cs1 += "Uid='" + msq_user_bis + "'; ";
                cs1 += "Pwd='" + msq_pass_bis + "';";
            }
            else
            {
                return true;
            }
            bool ok = false;
            MySqlConnection cs0 = new MySqlConnection(cs1);
            try
            {
                cs0.Open();
            }
            catch
            { }
            if (cs0.State == ConnectionState.Open)
            {
                ok = true;
            }
            else
            {
                // The target database is not reachable, so the next attempt goes to the system
                // database, which separates a missing database from wrong credentials or a server
                // that is down.
                if (nr_bazy == 1)
                {
                    // Same server and account as the first attempt, but with the database set to
                    // mysql.
                    cs1 = "Server = '" + msq_name + "'; Database = 'mysql'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass + "';";
                    if (msq_port.Length > 0)
                    {
                        cs1 = "Server = '" + msq_name + "'; Port = " + msq_port + "; Database = 'mysql'; Uid = '" + msq_user + "'; Pwd = '" + msq_pass + "';";
                    }
                }
                else
                {
                    cs1 = "Server = '" + msq_name_bis + "'; Database = 'mysql'; Uid = '" + msq_user_bis + "'; Pwd = '" + msq_pass_bis + "';";
                    if (msq_port_bis.Length > 0)
                    {
                        cs1 = "Server = '" + msq_name_bis + "'; Port = " + msq_port_bis + "; Database = 'mysql'; Uid = '" + msq_user_bis + "'; Pwd = '" + msq_pass_bis + "';";
                    }
                }
                cs0 = null;
                cs0 = new MySqlConnection(cs1);
                try
                {
                    cs0.Open();
                }
                catch
                { }
                if (cs0.State == ConnectionState.Open)
                {
                    // mogę połączyć się z mysql - może baza nie istnieje
                    string crtable = "CREATE DATABASE IF NOT EXISTS " + ((nr_bazy == 1) ? msq_baza : msq_baza_bis) + " ";
                    // IF NOT EXISTS makes this harmless when the database already exists. A
                    // refusal shows a message, and the final reconnect still decides ok.
                    crtable += "CHARACTER SET utf8 COLLATE utf8_general_ci";
                    MySqlCommand scaux_table = new MySqlCommand(crtable, cs0);
                    try
                    {
                        scaux_table.ExecuteNonQuery();
                    }
                    catch
                    {
                        string bazanr = "Baza nr: " + nr_bazy.ToString() + " > " + ((nr_bazy == 1) ? msq_baza : msq_baza_bis);
                        string userbz = "User bazy nr: " + nr_bazy.ToString() + " > " + ((nr_bazy == 1) ? msq_user : msq_user_bis);

                        MessageBox.Show("Nie mogę utworzyć bazy: " + bazanr, "Brak uprawnień dla: " + userbz + "?");
                        // utworzenie bazy nie jest możliwe

                    }
                    if (nr_bazy == 1)
                    {
                        cs1 = "Server='" + msq_name + "'; ";
                        if (msq_port.Length > 0)
                        {
                            cs1 += "Port=" + msq_port + "; ";
                        }

                        // bz and bz_dod equal msq_baza and msq_baza_bis, both set in the
                        // constructor.
                        cs1 += "Database='" + bz + "'; ";
                        cs1 += "Uid='" + msq_user + "'; ";
                        cs1 += "Pwd='" + msq_pass + "';";
                    }
                    else
                    {
                        cs1 = "Server='" + msq_name_bis + "'; ";
                        if (msq_port_bis.Length > 0)
                        {
                            cs1 += "Port = " + msq_port_bis + "; ";
                        }
                        cs1 += "Database='" + bz_dod + "'; ";
                        cs1 += "Uid='" + msq_user_bis + "'; ";
                        cs1 += "Pwd='" + msq_pass_bis + "';";
                    }
                    cs0 = null;
                    cs0 = new MySqlConnection(cs1);
                    try
                    {
                        cs0.Open();
                    }
                    catch
                    { }
                    if (cs0.State == ConnectionState.Open)
                    {
                        // udało się połączyć z bazą
                        ok = true;
                    }
                }
            }
            // Releases the last connection and its pool entry on every path.
            try
            {
                cs0.Close();
            }
            catch { }
            try
            {
                cs0.Dispose();
            }
            catch { }
            try
            {
                MySqlConnection.ClearPool(cs0);
            }
            catch { }
            cs0 = null;

            // The message leaves out the password.
            if (!ok)
            {
                // sprawdź IP, nazwę, uzytkownika i hasło do bazy
                string bazanr = (nr_bazy == 1) ? msq_baza : msq_baza_bis;
                string srv = (nr_bazy == 1) ? msq_name : msq_name_bis;
                string port = (nr_bazy == 1) ? msq_port : msq_port_bis;
                string usr = (nr_bazy == 1) ? msq_user : msq_user_bis;
                string tresc = "Adres serwera: [" + srv + "]" + System.Environment.NewLine;
                tresc = tresc + "Nazwa bazy: [" + bazanr + "]" + System.Environment.NewLine;
                tresc += (port.Length > 0) ? "Port: [" + port + "]" + System.Environment.NewLine : "";
                tresc = tresc + "Użytkownik: [" + usr + "]" + System.Environment.NewLine + System.Environment.NewLine;
                tresc = tresc + "Nie mogę się połączyć z bazą nr: " + nr_bazy.ToString() + System.Environment.NewLine + System.Environment.NewLine;
                tresc += "Skorzystaj z opcji 'Ustawienia'...";
                string hds = "Sprawdź parametry serwera w opcji 'ustawienia'... (baza: " + nr_bazy.ToString() + ")";
                MessageBox.Show(tresc, hds);

            }
            return ok;
        }

        /// <summary>
        /// Verifies one database. For nr 1 it sets packet size and session mode, creates missing
        /// tables, checks existing ones when the version differs, checks indexes, records or
        /// updates the version in CV_VER, seeds empty staff, customer, supplier, rate, category and
        /// service tables, and may open the rate update. For nr 2 it only creates or checks tables
        /// and indexes. Returns false when a step fails.
        /// </summary>
        private bool sprawdz_baze(bool always_check, int nr_bazy)

        {
            var tt = test_bazy.lista_parametrow();
            // Progress is shown in lab_user while the login panel is hidden; Refresh repaints it
            // immediately without waiting for the message loop.
            lab_user.Text = "Weryfikacja bazy " + ((nr_bazy == 1) ? "głównej" : "pomocniczej") + "...";
            lab_user.Visible = true;
            lab_user.Refresh();
            this.pn_login.Visible = false;
            bool ok = true;
            DateTime dt = DateTime.Now;

            MySqlConnection.ClearAllPools();
            // sprawdź bazę
            MySqlConnection cs = null;
            string cc;
            if (nr_bazy == 1)
            {
                cs = new MySqlConnection(this.cs);
                try
                {
                    cs.Open();
                }
                catch
                { }
                if (cs.State == ConnectionState.Open)
                {
                    if (cs.State != ConnectionState.Open)
                    {
                        System.Windows.Forms.MessageBox.Show("Problem z dostępem do bazy danych...");
                        ok = false;
                    }
                    else
                    {
                        // ustaw playload dla bazy
                        cc = "SET GLOBAL max_allowed_packet=16777216";
                        // 16777216 bytes is 16 MiB (16 × 1024 × 1024). Errors from SET GLOBAL,
                        // such as missing privileges, are ignored, as they are for the two
                        // statements below.
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        try
                        {
                            cos.ExecuteNonQuery();
                        }
                        catch { }
                        cc = "SET GLOBAL slave_max_allowed_packet=16777216";
                        cos = new MySqlCommand(cc, cs);
                        try
                        {
                            cos.ExecuteNonQuery();
                        }
                        catch { }
                        // Applies to this session only.
                        cc = "set session sql_mode = 'NO_ENGINE_SUBSTITUTION'";
                        cos = new MySqlCommand(cc, cs);
                        try
                        {
                            cos.ExecuteNonQuery();
                        }
                        catch { }
                    }
                    if (!ok)
                    {
                        try
                        {
                            cs.Close();
                        }
                        catch { }
                        return false;
                    }
                    // sprawdź czy ile tabel jest poprawne
                    List<string> tabdim = new List<string>();
                    try
                    {
                        // Existing tables of the main database. An exception marks the check as
                        // failed and skips table creation.
                        tabdim = test_bazy.tb_baz(this.cs);
                    }
                    catch { ok = false; }

                    string cur_ver = "";
                    bool ver_jest = false;
                    // cur_ver stays empty while CV_VER does not exist.
                    for (int i = 0; i < tabdim.Count; i++)
                    {
                        if (tabdim[i].ToString().ToUpper() == "CV_VER")
                        {
                            ver_jest = true;
                        }
                    }
                    if (ver_jest && cs.State == ConnectionState.Open)
                    {
                        // odczyt bieżącej wersji programu
                        cc = "SELECT wersja FROM CV_VER WHERE cv_ver_id=1";
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        try
                        {
                            // When the row is missing, ExecuteScalar returns null and the ToString
                            // call throws; the catch leaves cur_ver empty.
                            cur_ver = cos.ExecuteScalar().ToString().Trim();
                        }
                        catch { }
                    }

                    // Becomes false when some check_tab call returns a negative value; that later
                    // blocks the CV_VER update and fails the check.
                    bool upd_ver = true;
                    if (ok)
                    {
                        // Expected tables of database 1: each missing one is created, and each
                        // existing one is checked under the version rule below.
                        List<string> tib = test_bazy.tabele(1, this.cs);

                        int nnr = 0;
                        for (int i = 0; i < tib.Count; i++)
                        {
                            string tab1 = tib[i].ToUpper();
                            bool jest = false;
                            for (int j = 0; j < tabdim.Count; j++)
                            {
                                if (tabdim[j].ToString().ToUpper() == tab1.ToUpper())
                                {
                                    jest = true;
                                }
                            }
                            // An existing table is checked when the stored version sorts before
                            // prog_wer, has a different length, or is equal while always_check is
                            // set. Example: cur_ver "1.00a62" with prog_wer "1.00a63" leads to a
                            // check, and an empty cur_ver differs in length, so it leads to a
                            // check too.
                            if (jest)
                            {
                                // sprawdź tabelę
                                if (String.Compare(cur_ver, prog_wer) < 0 || cur_ver.Length != prog_wer.Length || (cur_ver == prog_wer && always_check))
                                {
                                    // Progress text: the first three characters of the table name
                                    // plus a running number. Example: CV_PRA as the 7th table
                                    // shows "CV_7".
                                    lab_user.Text = (tab1.Substring(0, 3) + (++nnr).ToString()).PadRight(100);
                                    lab_user.Refresh();

                                    int iw = test_bazy.check_tab(this.cs, tab1, lab_user);
                                    if (iw < 0)
                                        upd_ver = false;
                                }

                            }
                            else
                            {
                                // dodaj tabelę
                                lab_user.Text = (tab1.Substring(0, 3) + (++nnr).ToString()).PadRight(100);
                                lab_user.Refresh();
                                // A missing table is created and not checked.
                                test_bazy.make_tab(this.cs, tab1);
                            }
                        }
                    }
                    lab_user.Text = "c z e k a j...".PadRight(100);
                    lab_user.Refresh();
                    try
                    {
                        // Index check for database 1; errors are ignored.
                        test_bazy.test_ind(this.cs, bz, 1);
                    }
                    catch { }
                    lab_user.Text = "c z e k a j...(1)".PadRight(100);
                    lab_user.Refresh();



                    //test dla wersji
                    int iq = 0;
                    // The connection may still be open. Open on an open connection throws, the
                    // catch swallows it, and the state test below decides.
                    try
                    {
                        cs.Open();
                    }
                    catch
                    { }
                    if (cs.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...(1)");
                        ok = false;
                    }
                    else
                    {
                        // An empty CV_VER gets one row holding prog_wer and the current time;
                        // otherwise the stored version and time are read.
                        cc = "SELECT COUNT(*) FROM CV_VER";
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        iq = -1;
                        try
                        {
                            // On failure the message is shown and iq stays -1, which leads to the
                            // read branch below.
                            iq = System.Convert.ToInt32(cos.ExecuteScalar());
                        }
                        catch (Exception ex1)
                        {
                            System.Windows.Forms.MessageBox.Show(ex1.Message);
                        }
                        if (iq == 0)
                        {
                            if (cs.State != ConnectionState.Open)
                            {
                                MessageBox.Show("Problem z dostępem do bazy danych...(2)");
                                ok = false;
                            }
                            else
                            {
                                cc = "INSERT INTO CV_VER (wersja, time_rej) VALUES ('";
                                cc = cc + prog_wer.Trim() + "', '";
                                // Formatted with the thread culture set in the constructor, so the
                                // date part is yyyy-MM-dd.
                                cc += DateTime.Now.ToString();
                                cc += "')";
                                cos = new MySqlCommand(cc, cs);
                                iq = 0;
                                try
                                {
                                    iq = cos.ExecuteNonQuery();
                                }
                                catch (Exception ex2)
                                {
                                    MessageBox.Show("Problem z zainicjowaniem numeru wersji...(1) " + ex2.Message);
                                    ok = false;
                                }
                            }
                        }
                        else
                        {
                            object gg_bz = null;
                            object dt_bz = null;
                            if (cs.State != ConnectionState.Open)
                            {
                                MessageBox.Show("Problem z dostępem do bazy danych...(3)");
                                ok = false;
                            }
                            else
                            {
                                cc = "SELECT wersja FROM CV_VER WHERE cv_ver_id=1";
                                cos = new MySqlCommand(cc, cs);
                                try
                                {
                                    gg_bz = cos.ExecuteScalar().ToString();
                                }
                                catch (Exception ex3)
                                {
                                    MessageBox.Show("Problem z zainicjowaniem numeru wersji...(2) " + System.Environment.NewLine + ex3.Message);
                                    ok = false;
                                    // Reading the version failed, so the whole check ends here.
                                    return (false);
                                }
                            }
                            string bz_ver = "";
                            try
                            {
                                bz_ver = gg_bz.ToString();
                            }
                            catch { }
                            if (cs.State != ConnectionState.Open)
                            {
                                MessageBox.Show("Problem z dostępem do bazy danych...(4)");
                                ok = false;
                            }
                            else
                            {
                                cc = "SELECT time_rej FROM CV_VER WHERE cv_ver_id=1";
                                cos = new MySqlCommand(cc, cs);
                                try
                                {
                                    dt_bz = cos.ExecuteScalar().ToString();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem numeru wersji...(3)");
                                    ok = false;
                                }
                            }
                            // uaktualnij pole tylko dla nowej wersji
                            dt = DateTime.MinValue;
                            try
                            {
                                // dt becomes the stored time, or DateTime.MinValue if that does
                                // not parse. It is also the timestamp of the rows seeded below;
                                // when CV_VER was just initialised, dt still holds the start time
                                // of this check.
                                dt = System.Convert.ToDateTime(dt_bz);
                            }
                            catch { }
                            bool czy_up = false;
                            DateTime ctr = DateTime.Now;


                            // The two conditions together mean the stored version sorts before
                            // prog_wer. Only in that case is CV_VER updated, and only when no
                            // table check failed.
                            if (bz_ver.CompareTo(prog_wer) <= 0 && bz_ver.CompareTo(prog_wer) < 0)
                            {
                                if (cs.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...(5)");
                                    ok = false;
                                }
                                else
                                {
                                    if (upd_ver)
                                    {
                                        // The UPDATE has no WHERE clause, so every CV_VER row
                                        // receives the new version and time.
                                        cc = "UPDATE CV_VER SET ";
                                        cc = cc + "wersja='" + prog_wer.Trim() + "', ";
                                        cc = cc + "time_rej='" + ctr.ToString() + "'";
                                        cos = new MySqlCommand(cc, cs);
                                        try
                                        {
                                            cos.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            ok = false;
                                        }
                                        czy_up = true;
                                    }
                                    else
                                    {
                                        // A failed table check blocks the version update and fails
                                        // the start, so the tables are checked again at the next
                                        // run.
                                        ok = false;
                                    }
                                    if (ok == false)
                                    {
                                        MessageBox.Show("Problem z aktualizacją numeru wersji, uruchom program ponownie...(4)");
                                    }
                                }
                            }
                            cos.Dispose();

                            // After an update, wersja.txt beside the executing assembly receives
                            // the version and the time on two lines.
                            if (czy_up)
                            {
                                // podmiana info w wersja.txt
                                string cont = prog_wer + System.Environment.NewLine + ctr.ToString();
                                string t_name = Assembly.GetExecutingAssembly().Location;
                                string pathinf = Path.GetDirectoryName(t_name);
                                string resultFile = System.IO.Path.Combine(pathinf, "wersja.txt");
                                try
                                {
                                    System.IO.File.WriteAllText(resultFile, cont);
                                }
                                catch { }
                            }
                        }
                    }

                    // A failed version step ends the check before any seeding.
                    if (!ok || close_now)
                    {
                        cs.Close();
                        cs.Dispose();
                        return false;
                    }

                    // test dla pracowników
                    if (cs.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        ok = false;
                    }
                    else
                    {
                        // An empty CV_PRA gets two rows: kod 0 as administrator with login ADMIN,
                        // and kod 1 with the reception and doctor flags, both with encrypted
                        // default passwords.
                        cc = "SELECT COUNT(*) FROM CV_PRA";
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        iq = -1;
                        try
                        {
                            // If the count fails, iq stays -1, which leads to the else branch and
                            // its kod 0 check.
                            iq = System.Convert.ToInt32(cos.ExecuteScalar());
                        }
                        catch { }
                        if (iq == 0)
                        {
                            // utwórz wpisy we dwóch pracownikach ADMIN, 0000
                            string h1 = test_bazy.Encrypt("admin", true, "1234");
                            string h2 = test_bazy.Encrypt("0000", true, "1234");
                            string[,] prc = {
                { "0",  "Koziołek",  "Matołek",  "K",  "ADMIN",  h1, "T", "", ""},
                { "1",  "Czerwony",  "Kapturek",  "P",  "0000",  h2, "N", "T", "T"}
            };
                            // prc.Length / 9 counts the rows of a two-dimensional array: 18
                            // elements in 9 columns give 2 rows.
                            for (int i = 0; i < prc.Length / 9; i++)
                            {
                                if (cs.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    ok = false;
                                    break;
                                }
                                // Numeric kod first, then quoted text values; time_rej and
                                // time_upd both take dt.
                                cc = "INSERT INTO CV_PRA (kod, imie, nazwisko, status, login, haslo, admin, ";
                                cc += "recepcja, lekarz, time_rej, time_upd, picture) ";
                                cc = cc + "VALUES (";
                                cc = cc + prc[i, 0] + ", ";
                                cc = cc + "'" + prc[i, 1] + "', ";
                                cc = cc + "'" + prc[i, 2] + "', ";
                                cc = cc + "'" + prc[i, 3] + "', ";
                                cc = cc + "'" + prc[i, 4] + "', ";
                                cc = cc + "'" + prc[i, 5] + "', ";
                                cc = cc + "'" + prc[i, 6] + "', ";
                                cc = cc + "'" + prc[i, 7] + "', ";
                                cc = cc + "'" + prc[i, 8] + "', ";
                                cc = cc + "'" + dt.ToString() + "', ";
                                cc = cc + "'" + dt.ToString() + "', ";
                                cc = cc + "'')";
                                cos = new MySqlCommand(cc, cs);
                                iq = 0;
                                try
                                {
                                    iq = cos.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli pracowników...");
                                    ok = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            cc = "SELECT COUNT(*) FROM CV_PRA WHERE kod=0";
                            cos = new MySqlCommand(cc, cs);
                            iq = -1;
                            try
                            {
                                iq = System.Convert.ToInt32(cos.ExecuteScalar());
                            }
                            catch { }
                            // Without a kod 0 row an administrator row is added, so an admin login
                            // exists.
                            if (iq == 0)
                            {
                                // utwórz wpis administratora
                                string h1 = test_bazy.Encrypt("admin", true, "1234");
                                string[,] prc = {
                { "0",  "Kaczor",  "Donald",  "K",  "ADMIN",  h1, "T", "", ""}                    
            };
                                int i = 0;

                                cc = "INSERT INTO CV_PRA (kod, imie, nazwisko, status, login, haslo, admin, ";
                                cc += "recepcja, lekarz, time_rej, time_upd, picture) VALUES (";
                                cc = cc + prc[i, 0] + ", ";
                                cc = cc + "'" + prc[i, 1] + "', ";
                                cc = cc + "'" + prc[i, 2] + "', ";
                                cc = cc + "'" + prc[i, 3] + "', ";
                                cc = cc + "'" + prc[i, 4] + "', ";
                                cc = cc + "'" + prc[i, 5] + "', ";
                                cc = cc + "'" + prc[i, 6] + "', ";
                                cc = cc + "'" + prc[i, 7] + "', ";
                                cc = cc + "'" + prc[i, 8] + "', ";
                                cc = cc + "'" + dt.ToString() + "', ";
                                cc = cc + "'" + dt.ToString() + "', ";
                                cc = cc + "'')";
                                cos = new MySqlCommand(cc, cs);
                                iq = 0;

                                iq = cos.ExecuteNonQuery();

                            }
                            // usuń zdublowane kody pracowników
                            cc = "DELETE FROM CV_PRA ";
                            // Keeps the lowest cv_pra_id for each kod and deletes the rest.
                            // Example: three rows with kod 5 and ids 12, 30 and 41 leave only 12.
                            // The extra derived table x is needed because MySQL rejects a plain
                            // subquery on the table being deleted from.
                            cc += "WHERE cv_pra_id NOT IN (SELECT * FROM(SELECT MIN(n.cv_pra_id) ";
                            cc += "FROM CV_PRA n GROUP BY n.kod) x)";
                            cos = new MySqlCommand(cc, cs);
                            try
                            {
                                cos.ExecuteNonQuery();
                            }
                            catch { }
                        }
                    }
                    if (ok == false)
                    {
                        cs.Close();
                        return (false);
                    }

                    if (cs.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        ok = false;
                    }
                    else
                    {
                        // test dla tabeli odbiorców
                        cc = "SELECT COUNT(*) FROM CV_ODB";
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        iq = -1;
                        try
                        {
                            iq = System.Convert.ToInt32(cos.ExecuteScalar());
                        }
                        catch { }
                        // An empty customer table gets one sample row with kod 1; afterwards rows
                        // with kod 0 are deleted whether or not seeding ran.
                        if (iq == 0)
                        {
                            // utwórz wpisy do odbiorców kod=0 nie może być
                            string[,] dan = {
                { "1", "Krzak",  "Krzak Sp.z o.o.",  "",  "01-234 Kozia Wólka",  "ul.Śpiącej Żaby 12",  "123-456-78-90", "1234567890", "-1"}                    
            };
                            for (int i = 0; i < dan.Length / 9; i++)
                            {
                                if (cs.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    ok = false;
                                    break;
                                }
                                cc = "INSERT INTO CV_ODB (kod, nazwa, ";
                                cc += "nazwa_1, nazwa_2, nazwa_3, nazwa_4, ";
                                cc += "nip, nip_0, vip, time_rej, time_upd) ";
                                cc += "VALUES (" + dan[i, 0] + ",'" + dan[i, 1] + "','" + dan[i, 2] + "','" + dan[i, 3] + "','" + dan[i, 4] + "','" + dan[i, 5] + "','" + dan[i, 6] + "','" + dan[i, 7] + "', " + dan[i, 8] + ", '" + dt.ToString() + "', '" + dt.ToString() + "')";
                                cos = new MySqlCommand(cc, cs);
                                iq = 0;
                                try
                                {
                                    iq = cos.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli odbiorców...");
                                    ok = false;
                                    break;
                                }
                            }
                        }
                        cc = "DELETE FROM CV_ODB WHERE kod=0";
                        cos = new MySqlCommand(cc, cs);
                        try
                        {
                            cos.ExecuteNonQuery();
                        }
                        catch { }
                    }
                    if (ok == false)
                    {
                        cs.Close();
                        return (false);
                    }

                    if (cs.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        ok = false;
                    }
                    else
                    {
                        // test dla tabeli dostawców
                        cc = "SELECT COUNT(*) FROM CV_DST";
                        // Suppliers follow the customer rule: one sample row with kod 1 when the
                        // table is empty, then rows with kod 0 deleted.
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        iq = -1;
                        try
                        {
                            iq = System.Convert.ToInt32(cos.ExecuteScalar());
                        }
                        catch { }
                        if (iq == 0)
                        {
                            // utwórz wpisy do dostawców kod=0 nie może być
                            string[,] dan = {
                { "1", "Hans",  "Hans Kloss GmbH",  "",  "01234 Koenigsberg",  "Brunerstr. 12",  "111-222-33-44", "1112223344", "-1"}                    
            };
                            for (int i = 0; i < dan.Length / 9; i++)
                            {
                                if (cs.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    ok = false;
                                    break;
                                }
                                cc = "INSERT INTO CV_DST (kod, nazwa, ";
                                cc += "nazwa_1, nazwa_2, nazwa_3, nazwa_4, ";
                                cc += "nip, nip_0, vip, time_rej, time_upd) ";
                                cc += "VALUES (" + dan[i, 0] + ",'" + dan[i, 1] + "','" + dan[i, 2] + "','" + dan[i, 3] + "','" + dan[i, 4] + "','" + dan[i, 5] + "','" + dan[i, 6] + "','" + dan[i, 7] + "', " + dan[i, 8] + ", '" + dt.ToString() + "', '" + dt.ToString() + "')";
                                cos = new MySqlCommand(cc, cs);
                                iq = 0;
                                try
                                {
                                    iq = cos.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli dostawców...");
                                    ok = false;
                                    break;
                                }
                            }

                        }
                        cc = "DELETE FROM CV_DST WHERE kod=0";
                        cos = new MySqlCommand(cc, cs);
                        try
                        {
                            cos.ExecuteNonQuery();
                        }
                        catch { }
                    }

                    if (ok == false)
                    {
                        cs.Close();
                        return (false);
                    }

                    if (cs.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        ok = false;
                    }
                    else
                    {
                        lab_user.Text = "Sprawdzenie tabeli kursów";
                        lab_user.Refresh();
                        // Base date for the seeded rates, and the fallback when the latest date
                        // cannot be read.
                        DateTime od = new DateTime(2001, 1, 1);
                        // test dla tabeli kursów walut
                        cc = "SELECT COUNT(*) FROM CV_TBK";
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        iq = -1;
                        try
                        {
                            iq = System.Convert.ToInt32(cos.ExecuteScalar());
                        }
                        catch { }
                        if (iq == 0)
                        {
                            // utwórz wpisy do tabeli kursów
                            cc = "INSERT INTO CV_TBK (waluta, data, kurs_sr) VALUES ";
                            // Seeds three rates on the base date: PLN 1, EUR 4 and USD 4.
                            cc = cc + "('PLN', '" + od.ToShortDateString() + "', 1), ";
                            cc = cc + "('EUR', '" + od.ToShortDateString() + "', 4), ";
                            cc = cc + "('USD', '" + od.ToShortDateString() + "', 4)";
                            cos = new MySqlCommand(cc, cs);
                            iq = 0;
                            try
                            {
                                iq = cos.ExecuteNonQuery();
                            }
                            catch { ok = false; }
                        }
                        if (ok)
                        {
                            // The latest EUR date drives the freshness test; a NULL date reads as
                            // year 1900.
                            cc = "SELECT IFNULL(data,'1900-01-01') AS data FROM CV_TBK WHERE waluta='EUR' ORDER BY data DESC LIMIT 1";
                            cos = new MySqlCommand(cc, cs);
                            MySqlDataReader rz = cos.ExecuteReader();
                            if (rz.Read())
                            {
                                try
                                {
                                    od = Convert.ToDateTime(rz["data"]);
                                }
                                catch { }
                                // The reader is closed before the rate window can open.
                                rz.Close();
                                rz.Dispose();
                                // Only older tables are examined; a table dated today counts as
                                // current.
                                if (od.Date < DateTime.Now.Date)
                                {
                                    // dow follows DayOfWeek numbering (Sunday 0, Monday 1,
                                    // Saturday 6), and iddd is the gap in whole days.
                                    int dow = (int)(DateTime.Now.DayOfWeek);
                                    int iddd = (int)(DateTime.Now.Date - od.Date).TotalDays;
                                    // tabela kursów jest jeszcze aktualna
                                    bool bez_zmian = iddd == 0
                                        || (iddd == 1 && dow == 6)
                                        || (iddd == 2 && dow == 0)
                                        || (iddd == 1 && spec_day(DateTime.Now.Date, 1))
                                        || (iddd == 2 && spec_day(DateTime.Now.Date, 2))
                                        || (od.Date == DateTime.Now.Date.AddDays(-1) && (DateTime.Now.Hour < 12))
                                        || (iddd == 3 && dow == 1 && (DateTime.Now.Hour < 12));
                                    // No update when the gap has an explanation: Friday's table on
                                    // Saturday (gap 1) or Sunday (gap 2), a gap of 1 or 2 on days
                                    // spec_day accepts, yesterday's table before noon, or Friday's
                                    // table on Monday before noon (gap 3). Example: Monday at
                                    // 13:00 with Friday's table has gap 3 after noon, so an update
                                    // is offered.
                                    if (!bez_zmian)
                                    {
                                        // Runs only with internet access. Without the marker file
                                        // the update window opens directly; with it, the user is
                                        // asked first.
                                        if (cv_proc.check_internet())
                                        {
                                            if (!System.IO.File.Exists("d:\\demo_ssz.") || System.Windows.Forms.MessageBox.Show("Czy mam spróbować zaktualizować tabelę kursów?", "Tabela z dnia: " + od.ToShortDateString(), System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                                            {
                                                // Rate update in mode A, shown as a dialog.
                                                tab_kur f3 = new tab_kur(this.cs, "A");
                                                f3.ShowDialog();
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                    if (ok == false)
                    {
                        cs.Close();
                        return (false);
                    }
                    if (cs.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        ok = false;
                    }
                    else
                    {
                        // test dla kategorii usług
                        cc = "SELECT COUNT(*) FROM CV_KAT";
                        // An empty CV_KAT gets a general category with code 000000; rows with an
                        // empty code are deleted afterwards.
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        iq = -1;
                        try
                        {
                            iq = System.Convert.ToInt32(cos.ExecuteScalar());
                        }
                        catch { }
                        if (iq == 0)
                        {
                            // utwórz wpisy do kategorii
                            string[,] kat = {
                { "000000",  "Kategoria ogólna"}                    
            };
                            for (int i = 0; i < kat.Length / 2; i++)
                            {
                                if (cs.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    ok = false;
                                    break;
                                }
                                cc = "INSERT INTO CV_KAT (kategoria, nazwa) VALUES ";
                                cc = cc + "('" + kat[i, 0] + "', '" + kat[i, 1] + "')";
                                cos = new MySqlCommand(cc, cs);
                                iq = 0;
                                try
                                {
                                    iq = cos.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli kategorii usług...");
                                    ok = false;
                                    break;
                                }
                            }
                        }
                        cc = "DELETE FROM CV_KAT ";
                        cc += "WHERE kategoria='' ";
                        cos = new MySqlCommand(cc, cs);
                        try
                        {
                            cos.ExecuteNonQuery();
                        }
                        catch { }
                    }

                    if (ok == false)
                    {
                        cs.Close();
                        return (false);
                    }

                    if (cs.State != ConnectionState.Open)
                    {
                        MessageBox.Show("Problem z dostępem do bazy danych...");
                        ok = false;
                    }
                    else
                    {
                        // test dla tabeli usług
                        cc = "SELECT COUNT(*) FROM CV_USLUGI";
                        // An empty CV_USLUGI gets one service: code 000000 in category 000000,
                        // price 1 PLN, VAT 23. kat.Length / 7 gives that single row. Rows with an
                        // empty code are deleted afterwards.
                        MySqlCommand cos = new MySqlCommand(cc, cs);
                        iq = -1;
                        try
                        {
                            iq = System.Convert.ToInt32(cos.ExecuteScalar());
                        }
                        catch { }
                        if (iq == 0)
                        {
                            // utwórz wpisy do usług
                            string[,] kat = {
                { "000000",  "Usługa medyczna",  "000000",  "", "1", "PLN", "23"}                    
            };
                            for (int i = 0; i < kat.Length / 7; i++)
                            {
                                if (cs.State != ConnectionState.Open)
                                {
                                    MessageBox.Show("Problem z dostępem do bazy danych...");
                                    ok = false;
                                    break;
                                }
                                cc = "INSERT INTO CV_USLUGI (kod, opis, kategoria, grupa, cena, waluta, vat) VALUES ";
                                cc = cc + "('" + kat[i, 0] + "', '" + kat[i, 1] + "', '" + kat[i, 2] + "', '" + kat[i, 3] + "', " + kat[i, 4] + ", '" + kat[i, 5] + "', " + kat[i, 6] + ")";
                                cos = new MySqlCommand(cc, cs);
                                iq = 0;
                                try
                                {
                                    iq = cos.ExecuteNonQuery();
                                }
                                catch
                                {
                                    MessageBox.Show("Problem z zainicjowaniem tabeli usług...");
                                    ok = false;
                                    break;
                                }
                            }
                        }
                        cc = "DELETE FROM CV_USLUGI ";
                        cc += "WHERE kod='' ";
                        cos = new MySqlCommand(cc, cs);
                        try
                        {
                            cos.ExecuteNonQuery();
                        }
                        catch { }
                    }

                    if (ok == false)
                    {
                        cs.Close();
                        return (false);
                    }

                    // weź datę z ostatniej importowanej tabeli
                    cc = "SELECT IFNULL(data,'1900-01-01') AS data, tabela FROM CV_TBK WHERE waluta='EUR' ORDER BY data DESC LIMIT 1";
                    MySqlCommand cos2 = new MySqlCommand(cc, cs);
                    MySqlDataReader ra2 = cos2.ExecuteReader();
                    DateTime bb_date = DateTime.MinValue;
                    if (ra2.Read())
                    {
                        string ss_tab = ra2["tabela"].ToString();
                        try
                        {
                            bb_date = Convert.ToDateTime(ra2["data"]);
                        }
                        catch { }
                    }
                    ra2.Close();
                    cos2.Dispose();



                }
                else
                {
                    MessageBox.Show("Nie udało się otworzyć głównej bazy danych...");
                }
            }
            else if (nr_bazy == 2)
            {
                // For database 2, only the tables from test_bazy.tabele(2, "") are created or
                // checked, followed by its indexes. No version record, seeding or version rule
                // applies, so existing tables are checked on every start.
                cs = new MySqlConnection(this.cs_dod);
                try
                {
                    cs.Open();
                }
                catch { ok = false; }
                if (cs.State == ConnectionState.Open)
                {

                    // jeśli ok to sprawdz tabele 
                    List<string> tabdim = new List<string>();

                    try
                    {
                        tabdim = test_bazy.tb_baz(this.cs_dod);
                    }
                    catch { ok = false; }
                    if (ok)
                    {
                        List<string> tib = test_bazy.tabele(2, "");

                        int nnr = -0;
                        for (int i = 0; i < tib.Count; i++)
                        {
                            string tab1 = tib[i].ToString();

                            bool jest = false;
                            for (int j = 0; j < tabdim.Count; j++)
                            {
                                if (tabdim[j].ToString().ToUpper() == tab1.ToUpper())
                                {
                                    jest = true;
                                }
                            }



                            if (jest)
                            {
                                // sprawdź tabelę
                                lab_user.Text = (tab1.Substring(0, 3) + (++nnr).ToString()).PadRight(100);
                                lab_user.Refresh();
                                test_bazy.check_tab(this.cs_dod, tab1, lab_user);
                            }
                            else
                            {
                                // dodaj tabelę
                                lab_user.Text = (tab1.Substring(0, 3) + (++nnr).ToString()).PadRight(100);
                                lab_user.Refresh();
                                test_bazy.make_tab(this.cs_dod, tab1);
                            }
                        }
                    }
                    lab_user.Text = "c z e k a j...(2)".PadRight(100);
                    lab_user.Refresh();

                    try
                    {
                        test_bazy.test_ind(this.cs_dod, bz_dod, 2);
                    }
                    catch { }

                }

            }
            cs.Close();
            cs.Dispose();
            // Hides the progress label again.
            lab_user.Visible = false;
            lab_user.Refresh();

            return ok;
        }

        /// <summary>
        /// Reloads tab_prac with the staff who are not archived, ordered by surname. A failed open
        /// leaves the table empty, so no login can match. Returns whether the load ran.
        /// </summary>
        private bool fill_prac()
        {
            MySqlConnection cs = new MySqlConnection(this.cs);
            tab_prac = new System.Data.DataTable();
            bool ok = false;
            try
            {
                cs.Open();
            }
            catch
            { }
            if (cs.State == ConnectionState.Open)
            {
                string zapytanie = "SELECT * ";
                zapytanie = zapytanie + "FROM CV_PRA WHERE archiw<>'T' ORDER BY nazwisko";
                MySqlDataAdapter da_24 = new MySqlDataAdapter(new MySqlCommand(zapytanie, cs));
                da_24.Fill(tab_prac);

                cs.Close();
                cs.Dispose();
                ok = true;
            }
            cs.Close();
            return ok;
        }

        /// <summary>
        /// Esc first closes the session row. With the login panel visible it closes the program.
        /// With an empty search it returns to the logged-out layout without changing state.
        /// Otherwise it clears the search and reloads the range.
        /// </summary>
        private void Form_KLINIKA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar == 27)
            {
                zapisz_wyjscie(akt_user.id, akt_user.kod, akt_user.ticks);
                if (this.pn_login.Visible)
                {
                    this.Close();
                    return;
                }
                if (tb_seek.Text.Length == 0)
                {
                    set_ro(true);
                    return;
                }
                tb_seek.Text = "";
                DateTime dt_od = dtp_od.Value.Date;
                DateTime dt_do = dtp_do.Value.Date;
                show_day(dt_od, dt_do);
                return;
            }
        }

        /// <summary>
        /// Picking a start date also sets the end date: the same day for a future start, today for
        /// a start in the past. Example: picking a day three days ago shows that day through today.
        /// Setting dtp_do triggers its own refresh when the value changes, and show_day runs again
        /// here.
        /// </summary>
        private void dtp_od_ValueChanged(object sender, EventArgs e)
        {
            DateTime dt_od = dtp_od.Value.Date;
            DateTime dt_do = dtp_do.Value.Date;
            if (dt_od.Date > DateTime.Now.Date)
            {
                dt_do = dt_od;
            }
            else
            {
                dt_do = DateTime.Now.Date;
            }
            dtp_do.Value = dt_do;

            show_day(dt_od, dt_do);
        }

        private void dtp_do_ValueChanged(object sender, EventArgs e)
        {
            DateTime dt_od = dtp_od.Value.Date;
            DateTime dt_do = dtp_do.Value.Date;
            show_day(dt_od, dt_do);
        }

        /// <summary>
        /// Shrinks the range to the start day alone.
        /// </summary>
        private void lb_do_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DateTime dt_od = dtp_od.Value.Date;
            dtp_do.Value = dt_od;
            show_day(dt_od, dt_od);
        }

        /// <summary>
        /// Builds the visit list for the range. It queries CV_GRAFIK joined with the doctor,
        /// patient and order, filtered by the status and confirmation checkboxes and the search
        /// text. It then fills the description columns and the text summary, sorts by start time,
        /// binds grid_rec and refreshes the doctor's orders for the same range.
        /// </summary>
        private void show_day(DateTime dt_od, DateTime dt_do)
        {
            rt_rec.Text = "Wizyty w dniu: " + dt_od.ToShortDateString() + System.Environment.NewLine + System.Environment.NewLine;
            if (dt_od.Date != dt_do.Date)
            {
                rt_rec.Text = "Wizyty w okresie: " + dt_od.ToShortDateString() + " do: " + dt_do.ToShortDateString() + System.Environment.NewLine + System.Environment.NewLine;
            }
            // Search variants: sek2 drops spaces (used for PESEL), and sek3 also drops dashes
            // (used for the phone column). Example: "600-100 200" gives sek3 "600100200".
            string seek = tb_seek.Text.Trim();
            string sek2 = seek.Replace(" ", "");
            string sek3 = seek.Replace(" ", "").Replace("-", "");

            // pobierz z bazy dane o zleceniach
            string zapytanie = "";

            MySqlConnection cs = new MySqlConnection(this.cs);
            try
            {
                cs.Open();
            }
            catch
            { }
            if (cs.State == ConnectionState.Open)
            {

                zapytanie = "SELECT tg.*, IFNULL(tz.status,'') AS z_stat, tz.zlecenie, ";
                zapytanie += "tp.imie AS im_lek, tp.nazwisko AS naz_lek, ";
                zapytanie += "tk.imie, tk.nazwisko, tk.pesel, tk.info, tk.komorka, tk.email ";
                zapytanie += "FROM CV_GRAFIK tg ";
                zapytanie += "LEFT JOIN CV_PRA tp ON tp.kod=tg.pracownik ";
                zapytanie += "LEFT JOIN CV_PACJENT tk ON tk.kod=tg.pacjent ";
                zapytanie += "LEFT JOIN CV_ZLECENIA tz ON tz.guid=tg.guid ";
                // AND binds tighter than OR, so the clause means (in range) OR status KAS: visits
                // waiting for settlement appear whatever their date. The end bound is the day
                // after dt_do, which includes the whole last day.
                zapytanie = zapytanie + "WHERE (tg.data_start>='" + dt_od.ToShortDateString() + "' ";
                zapytanie = zapytanie + "AND tg.data_stop<'" + dt_do.AddDays(1).ToShortDateString() + "' ";
                zapytanie += "OR tz.status='KAS') ";
                string zlec = "";
                // A visit without an order has no joined row (NULL) or order number 0. Without
                // ch_new the term is FALSE, so only the statuses below can select rows.
                if (ch_new.Checked)
                {
                    zlec = "(tz.zlecenie=0 OR tz.zlecenie IS NULL) ";
                }
                else
                {
                    zlec += "FALSE ";   // bez oczekujących: decydują tylko zaznaczone statusy
                }
                string wych = "";
                if (ch_akt.Checked)
                {
                    // ch_akt covers AKT, NEW and KAS. Example: with only ch_old checked the clause
                    // is FIND_IN_SET(tz.status,'OLD,')>0 OR FALSE; the trailing comma only adds an
                    // empty list member.
                    wych += "AKT,NEW,KAS,";
                }

                if (ch_old.Checked)
                {
                    wych += "OLD,";
                }
                if (wych.Length > 0)
                {
                    zapytanie = zapytanie + "AND (FIND_IN_SET(tz.status,'" + wych + "')>0 OR " + zlec + ") ";


                }
                else
                {
                    // With no status box checked only the ch_new term remains; the checkbox
                    // handlers keep at least one box checked.
                    zapytanie = zapytanie + "AND " + zlec + " ";
                }

                // With both confirmation boxes checked there is no filter. With one checked,
                // confirmed means prac_pot above 0 and unconfirmed means prac_pot equal to 0. The
                // handlers keep at least one of the two checked.
                if (ch_pt.Checked == false || ch_npt.Checked == false)
                {
                    if (ch_pt.Checked == true)
                    {
                        zapytanie += "AND tg.prac_pot>0 ";
                    }
                    else
                    {
                        zapytanie += "AND tg.prac_pot=0 ";
                    }
                }
                if (seek.Length > 0)
                {
                    // The search values are bound as parameters with % on both sides, so they
                    // match anywhere in the field.
                    zapytanie = zapytanie + "AND (tk.pesel LIKE @sek2 OR tk.komorka LIKE @sek3 OR tk.nazwisko LIKE @seek OR tk.email LIKE @seek) ";
                }



                MySqlCommand cmd = new MySqlCommand(zapytanie, cs);
                if (seek.Length > 0)
                {
                    cmd.Parameters.AddWithValue("@sek2", "%" + sek2 + "%");
                    cmd.Parameters.AddWithValue("@sek3", "%" + sek3 + "%");
                    cmd.Parameters.AddWithValue("@seek", "%" + seek + "%");
                }
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                tb_schedul = new System.Data.DataTable();
                // ustaw pola opisu
                tb_schedul.Columns.Add("stat_opis", typeof(string));
                // The description columns are added before Fill, which appends the query columns
                // after them; the loop below fills them.
                tb_schedul.Columns.Add("pacjent_opis", typeof(string));
                tb_schedul.Columns.Add("lekarz_opis", typeof(string));
                da.Fill(tb_schedul);
            }
            cs.Close();
            cs.Dispose();
            // dodaj opisy





            for (int i = 0; i < tb_schedul.Rows.Count; i++)
            {
                // Each row gets texts derived from z_stat: stat_opis for the grid, and a separate
                // status text for the summary that also covers SKS and DEL.
                DataRow row = tb_schedul.Rows[i];
                int kpr = Convert.ToInt32(row["pracownik"]);
                int kpa = Convert.ToInt32(row["pacjent"]);

                string sta = row["opis"].ToString();
                DateTime dts = Convert.ToDateTime(row["data_start"]);
                DateTime dte = Convert.ToDateTime(row["data_stop"]);

                string im_lek = row["im_lek"].ToString();
                string na_lek = row["naz_lek"].ToString();
                string ipac = row["imie"].ToString();
                string npac = row["nazwisko"].ToString();
                string peac = row["pesel"].ToString();

                // status is the visit's own column, shown as Stat.; z_stat is the order status
                // from the join.
                string z_sta = row["status"].ToString();
                string zst = row["z_stat"].ToString();
                string sta_1 = "konsultacja oczekująca";
                switch (zst)
                {
                    case "NEW":
                        sta_1 = "konsultacja w toku";
                        break;
                    case "OLD":
                        sta_1 = "konsultacja zakończona i rozliczona";
                        break;
                    case "KAS":
                        sta_1 = "zakończona - czeka na rozliczenie";
                        break;

                }
                row["stat_opis"] = sta_1;

                string sta_2 = "oczekiwanie na realizację";
                switch (zst)
                {
                    case "NEW":
                        sta_2 = "zlecenie w toku";
                        break;
                    case "OLD":
                        sta_2 = "zlecenie zamknięte";
                        break;
                    case "SKS":
                        sta_2 = "zlecenie skasowane";
                        break;
                    case "DEL":
                        sta_2 = "zlecenie skasowane";
                        break;

                }
                // One summary block per visit for rt_rec, ending with a dashed separator line.
                string nnn = "LEKARZ: [" + kpr.ToString() + "] " + im_lek + " " + na_lek + System.Environment.NewLine;
                nnn = nnn + "PACJENT: [" + kpa.ToString() + "] [" + peac + "] " + ipac + " " + npac + System.Environment.NewLine;
                nnn = nnn + "GODZINA: " + dts.ToLocalTime() + " - " + dte.ToLocalTime() + System.Environment.NewLine;
                nnn = nnn + "OPIS: " + sta + System.Environment.NewLine;
                nnn = nnn + "STATUS: " + sta_2 + System.Environment.NewLine;
                nnn = nnn + "----------------------" + System.Environment.NewLine;
                rt_rec.Text += nnn;

                row["lekarz_opis"] = im_lek + " " + na_lek;
                row["pacjent_opis"] = ipac + " " + npac;
            }
            // Sorting through DefaultView and ToTable produces a new table in start-time order,
            // which replaces tb_schedul and is bound below.
            DataView ds = tb_schedul.DefaultView;
            ds.Sort = "data_start";
            tb_schedul = ds.ToTable();


            grid_rec.Dock = DockStyle.Fill;
            // fullrow set to TAK selects whole rows; any other value selects single cells.
            grid_rec.SelectionMode = (rek_par1["fullrow"].ToString() == "TAK") ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            grid_rec.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid_rec.RowTemplate.Height = 18;
            grid_rec.AllowUserToAddRows = false;
            grid_rec.ReadOnly = true;
            grid_rec.RowHeadersVisible = false;
            grid_rec.AllowUserToResizeRows = false;
            cv_proc.kolumny(grid_rec, tb_schedul);

            grid_rec.DataSource = tb_schedul;
            grid_rec.AutoGenerateColumns = false;

            // Hides every column first; only the columns set below are shown, in DisplayIndex
            // order.
            for (int k = 0; k < grid_rec.ColumnCount; k++)
            {
                grid_rec.Columns[k].Visible = false;
            }

            grid_rec.Columns["data_start"].DisplayIndex = 0;
            grid_rec.Columns["data_start"].HeaderText = "Godzina";
            grid_rec.Columns["data_start"].Width = 100;
            grid_rec.Columns["data_start"].Visible = true;
            grid_rec.Columns["data_start"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_rec.Columns["status"].DisplayIndex = 1;
            grid_rec.Columns["status"].HeaderText = "Stat.";
            grid_rec.Columns["status"].Width = 35;
            grid_rec.Columns["status"].Visible = true;

            grid_rec.Columns["stat_opis"].DisplayIndex = 2;
            grid_rec.Columns["stat_opis"].HeaderText = "Opis";
            grid_rec.Columns["stat_opis"].Width = 180;
            grid_rec.Columns["stat_opis"].Visible = true;

            grid_rec.Columns["zlecenie"].DisplayIndex = 3;
            grid_rec.Columns["zlecenie"].HeaderText = "Zlec.";
            grid_rec.Columns["zlecenie"].Width = 45;
            grid_rec.Columns["zlecenie"].Visible = true;
            grid_rec.Columns["zlecenie"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            grid_rec.Columns["pacjent"].DisplayIndex = 10;
            grid_rec.Columns["pacjent"].HeaderText = "Pacjent";
            grid_rec.Columns["pacjent"].Width = 50;
            grid_rec.Columns["pacjent"].Visible = true;
            grid_rec.Columns["pacjent"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_rec.Columns["pesel"].DisplayIndex = 11;
            grid_rec.Columns["pesel"].HeaderText = "PESEL";
            grid_rec.Columns["pesel"].Width = 80;
            grid_rec.Columns["pesel"].Visible = true;
            grid_rec.Columns["pesel"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_rec.Columns["pacjent_opis"].DisplayIndex = 12;
            grid_rec.Columns["pacjent_opis"].HeaderText = "Imię";
            grid_rec.Columns["pacjent_opis"].Width = 200;
            grid_rec.Columns["pacjent_opis"].Visible = true;

            grid_rec.Columns["pracownik"].DisplayIndex = 13;
            grid_rec.Columns["pracownik"].HeaderText = "Lekarz";
            grid_rec.Columns["pracownik"].Width = 50;
            grid_rec.Columns["pracownik"].Visible = true;
            grid_rec.Columns["pracownik"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            grid_rec.Columns["lekarz_opis"].DisplayIndex = 14;
            grid_rec.Columns["lekarz_opis"].HeaderText = "Opis";
            grid_rec.Columns["lekarz_opis"].Width = 200;
            grid_rec.Columns["lekarz_opis"].Visible = true;



            grid_rec.Columns["info"].DisplayIndex = 17;
            grid_rec.Columns["info"].HeaderText = "Informacje dadatkowe";
            grid_rec.Columns["info"].Width = 600;
            grid_rec.Columns["info"].Visible = true;


            grid_rec.Refresh();

            // The doctor's orders are refreshed for the same range, using akt_user.kod.
            lista_zlec(akt_user.kod, dt_od, dt_do);
        }

        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fast_ref();
        }

        private void fast_ref()
        {
            DateTime dt_od = dtp_od.Value.Date;
            DateTime dt_do = dtp_do.Value.Date;
            show_day(dt_od, dt_do);
        }

        /// <summary>
        /// Unchecking one confirmation box checks the other again, so at least one stays on.
        /// </summary>
        private void ch_pt_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_pt.Checked == false)
            {
                ch_npt.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of ch_pt_CheckedChanged.
        /// </summary>
        private void ch_npt_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_npt.Checked == false)
            {
                ch_pt.Checked = true;
            }
        }
        /// <summary>
        /// Status boxes: when the last checked one is unchecked, the next one in the cycle new →
        /// akt → old → new is checked again. Example: with only akt on, unchecking akt turns old
        /// on.
        /// </summary>
        private void ch_new_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_new.Checked == false && ch_akt.Checked == false && ch_old.Checked == false)
            {
                ch_akt.Checked = true;
            }
        }

        private void ch_akt_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_new.Checked == false && ch_akt.Checked == false && ch_old.Checked == false)
            {
                ch_old.Checked = true;
            }
        }

        private void ch_old_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_new.Checked == false && ch_akt.Checked == false && ch_old.Checked == false)
            {
                ch_new.Checked = true;
            }
        }

        /// <summary>
        /// Filters the rows already loaded, without a query. Quotes are doubled and like_esc
        /// prepares the text for LIKE. No match binds null, which empties the grid; with no loaded
        /// rows nothing changes.
        /// </summary>
        private void tb_seek_TextChanged(object sender, EventArgs e)
        {
            string seek = cv_proc.like_esc(tb_seek.Text.Replace("'", "''"));
            string sek2 = seek.Replace(" ", "");
            string sek3 = seek.Replace(" ", "").Replace("-", "");
            if (tb_schedul.Rows.Count > 0)
            {
                DataRow[] re = tb_schedul.Select("pesel LIKE '%" + sek2 + "%' OR komorka LIKE '%" + sek3 + "%' OR nazwisko LIKE '%" + seek + "%' OR email LIKE '%" + seek + "%'");
                System.Data.DataTable tb_seek = null;
                if (re.Length > 0)
                {
                    tb_seek = re.CopyToDataTable();
                }

                grid_rec.DataSource = tb_seek;
            }
        }

        private void lb_clear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            set_base();
        }

        /// <summary>
        /// Resets every filter and sets the start date to today; the date change triggers the
        /// refresh when the value actually changes.
        /// </summary>
        private void set_base()
        {
            tb_seek.Text = "";
            ch_new.Checked = true;
            ch_akt.Checked = true;
            ch_old.Checked = true;
            ch_pt.Checked = true;
            ch_npt.Checked = true;
            dtp_od.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Holiday test for the rate freshness check: dt is today and ild is the gap in days being
        /// excused. ild 1 accepts two fixed days and ild 2 one fixed day. Example: dt on month 12,
        /// day 26 with ild 2 returns true, so a table two days old still counts as current. Any
        /// other ild returns false.
        /// </summary>
        private bool spec_day(DateTime dt, int ild)
        {
            // dla ild=1 sprawdza dzień poprzedni
            // dla ild=2 sprawdza dzień przedpoprzedni
            int md = dt.Month;
            int dy = dt.Day;
            if (ild == 1)
            {
                // sprawdź 25.12 i 1.11
                if ((md == 12 && dy == 25) || (md == 11 && dy == 1))
                {
                    return true;
                }
            }
            else if (ild == 2)
            {
                // sprawdź 26.12
                if ((md == 12 && dy == 26))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes a CV_PRA_LOG row unless the same kod logged in less than 5 seconds ago. In that
        /// case the earlier ticks are returned, so exit logging later finds the first row. Example:
        /// logins at 10:00:00 and 10:00:03 write one row, and both return the first ticks.
        /// </summary>
        private long zapisz_wejscie(int id, int kd, long tc)
        {
            // sprawdź czy wejście nie jest częste, jeżeli tak zwróć istniejący znacznik
            DateTime dt = DateTime.Now;
            if (ost_user == kd)
            {
                // A gap under 5 seconds counts as a repeat.
                if ((dt - ost_time).TotalSeconds < 5)
                {
                    return ost_tics;
                }
            }
            // The remembered values are updated before the insert, so a failed insert still
            // suppresses repeats for 5 seconds.
            ost_user = kd;
            ost_time = dt;
            ost_tics = tc;
            MySqlConnection cs = new MySqlConnection(this.cs);
            try
            {
                cs.Open();
            }
            catch
            { }
            if (cs.State == ConnectionState.Open)
            {
                // ticks is stored as a plain number, so zapisz_wyjscie can find the row by exact
                // match.
                MySqlCommand cs1 = new MySqlCommand("INSERT INTO CV_PRA_LOG (cv_pra_id, kod, ticks, time_in) VALUES (" +
                    id.ToString() + ", " + kd.ToString() + ", " + tc.ToString() + ", '" + dt.ToString() + "')", cs);
                try
                {
                    cs1.ExecuteNonQuery();
                }
                catch { }
            }
            cs.Close();
            cs.Dispose();
            return tc;
        }

        /// <summary>
        /// Finds the session row by cv_pra_id and ticks and sets its time_out to now. It runs on
        /// logout, Esc and closing, so a later call overwrites an earlier time_out; when no row is
        /// found, nothing is written.
        /// </summary>
        private void zapisz_wyjscie(int id, int kd, long tc)
        {
            MySqlConnection cs = new MySqlConnection(this.cs);
            try
            {
                cs.Open();
            }
            catch
            { }
            if (cs.State == ConnectionState.Open)
            {
                MySqlCommand cs1 = new MySqlCommand("SELECT cv_log_id FROM CV_PRA_LOG WHERE " +
                    "cv_pra_id=" + id.ToString() + " AND ticks=" + tc.ToString(), cs);
                try
                {
                    MySqlDataReader rz = cs1.ExecuteReader();
                    if (rz.Read())
                    {
                        int lid = Convert.ToInt32(rz["cv_log_id"]);
                        // The reader is disposed before the UPDATE because a MySqlConnection
                        // allows only one open reader at a time.
                        rz.Dispose();
                        if (lid > 0)
                        {
                            cs1 = new MySqlCommand("UPDATE CV_PRA_LOG SET time_out='" + DateTime.Now.ToString() + "' WHERE " +
                                "cv_log_id=" + lid.ToString(), cs);
                            try
                            {
                                cs1.ExecuteNonQuery();
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }
            cs.Close();
            cs.Dispose();
        }

        /// <summary>
        /// Stores a password that is already encrypted. If the connection does not open, it returns
        /// without saving.
        /// </summary>
        private void zapisz_haslo(int id, string pas)
        {
            MySqlConnection cs = new MySqlConnection(this.cs);
            try
            {
                cs.Open();
            }
            catch
            { return; }
            if (cs.State != ConnectionState.Open)
            {
                return;
            }
            // The password goes in as a parameter; the id is numeric and placed in the text.
            MySqlCommand cs1 = new MySqlCommand("UPDATE CV_PRA SET haslo=@haslo " +
        "WHERE cv_pra_id=" + id.ToString(), cs);
            cs1.Parameters.AddWithValue("@haslo", pas);
            cs1.ExecuteNonQuery();
            cs.Close();
            cs.Dispose();
            return;
        }



        private void bt_prac_Click(object sender, EventArgs e)
        {
            // otwórz programy pracowników
            string ded = akt_user.admin == "T" ? "ADMIN" : "USER";
            string ident = "CMV";
            // Administrators open the staff form in ADMIN mode and others in USER mode; tab_prac
            // is reloaded afterwards.
            form_prc ff = new form_prc(ident, cs, cs_dod, rek_par1, akt_user, ded);
            ff.ShowDialog();
            fill_prac();
            return;
        }


        /// <summary>
        /// Closes the session row, stops a running thread, clears the connection pools and ends the
        /// whole process, so any child windows still open close with it.
        /// </summary>
        private void Form_KLINIKA_FormClosing(object sender, FormClosingEventArgs e)
        {
            zapisz_wyjscie(akt_user.id, akt_user.kod, akt_user.ticks);
            if (thrc != null && thrc.IsAlive)
            {
                thrc.Abort();
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            MySqlConnection.ClearAllPools();
            try
            {
                // Environment.Exit ends the process inside FormClosing, so nothing after a Close
                // call in this form runs.
                Environment.Exit(Environment.ExitCode);
            }
            catch { }
        }

        /// <summary>
        /// Inserts sample data over the shared connection: five doctors, five visits and four
        /// patients. Each row is added only when no row with the same key exists, so a second run
        /// adds nothing. The connection is disposed at the end.
        /// </summary>
        private void lb_demo_Click(object sender, EventArgs e)
        {
            try
            {
                sc.Open();
            }
            catch { }
            if (sc.State == ConnectionState.Open)
            {


                // pracownicy -> lekarze
                DataRow rek;
                System.Data.DataTable tb_prac = new System.Data.DataTable();
                tb_prac.Columns.Add("kod", typeof(int));
                tb_prac.Columns.Add("imie", typeof(string));
                tb_prac.Columns.Add("nazwisko", typeof(string));
                tb_prac.Columns.Add("opis", typeof(string));

                tb_prac.Columns.Add("grafik", typeof(int));

                rek = tb_prac.NewRow();
                rek["kod"] = 1;
                rek["imie"] = "Czerwony";
                rek["nazwisko"] = "Kapturek";
                rek["grafik"] = 1;
                tb_prac.Rows.Add(rek);

                rek = tb_prac.NewRow();
                rek["kod"] = 2;
                rek["imie"] = "Alojzy";
                rek["nazwisko"] = "Pumpernikiel";
                rek["grafik"] = 2;
                tb_prac.Rows.Add(rek);

                rek = tb_prac.NewRow();
                rek["kod"] = 3;
                rek["imie"] = "Tadzio";
                rek["nazwisko"] = "Muchomor";
                rek["grafik"] = 3;

                tb_prac.Rows.Add(rek);

                rek = tb_prac.NewRow();
                rek["kod"] = 4;
                rek["imie"] = "Hermenegilda";
                rek["nazwisko"] = "Baumuster";
                rek["grafik"] = 4;

                tb_prac.Rows.Add(rek);

                rek = tb_prac.NewRow();
                rek["kod"] = 5;
                rek["imie"] = "Ziuta";
                rek["nazwisko"] = "Rosenkranz";
                rek["grafik"] = 5;

                tb_prac.Rows.Add(rek);
                for (int x = 0; x < tb_prac.Rows.Count; x++)
                {
                    rek = tb_prac.Rows[x];

                    int kod = Convert.ToInt32(rek["kod"]);
                    string imie = rek["imie"].ToString();
                    string naz = rek["nazwisko"].ToString();
                    // The grafik value follows the row position, which matches the grafik values
                    // set above.
                    int grf = x + 1;

                    string cc = "SELECT COUNT(*) FROM CV_PRA WHERE kod=" + kod.ToString();
                    if (Convert.ToInt32(new MySqlCommand(cc, sc).ExecuteScalar()) == 0)
                    {
                        cc = "INSERT INTO CV_PRA ";
                        cc += "(kod, imie, nazwisko, grafik, lekarz) VALUES ";
                        cc = cc + "(" + kod.ToString() + ", '" + imie + "', '" + naz + "', " + grf.ToString() + ", 'T') ";
                        new MySqlCommand(cc, sc).ExecuteNonQuery();
                    }
                }
                DataView dv = tb_prac.DefaultView;
                dv.Sort = "grafik";
                tb_prac = dv.ToTable();


                // Visit rows: four today at fixed times (three for doctor 1 and one for doctor 2)
                // and one tomorrow for doctor 3, each with a new GUID.
                System.Data.DataTable tb_graf = new System.Data.DataTable();
                tb_graf.Columns.Add("pacjent", typeof(int));
                tb_graf.Columns.Add("data_start", typeof(DateTime));
                tb_graf.Columns.Add("data_stop", typeof(DateTime));
                tb_graf.Columns.Add("pracownik", typeof(int));
                tb_graf.Columns.Add("time_rej", typeof(DateTime));
                tb_graf.Columns.Add("prac_rej", typeof(int));
                tb_graf.Columns.Add("opis", typeof(string));
                tb_graf.Columns.Add("guid", typeof(string));
                DateTime pod = DateTime.Now.Date;
                DateTime d_od = new DateTime(pod.Year, pod.Month, pod.Day, 10, 15, 00);
                DateTime d_do = new DateTime(pod.Year, pod.Month, pod.Day, 10, 45, 00);
                rek = tb_graf.NewRow();
                rek["pacjent"] = 1;
                rek["data_start"] = d_od;
                rek["data_stop"] = d_do;
                rek["pracownik"] = 1;
                rek["time_rej"] = DateTime.Now;
                rek["prac_rej"] = 1;
                rek["opis"] = "korekta uśmiechu";
                rek["guid"] = Guid.NewGuid().ToString();
                tb_graf.Rows.Add(rek);


                d_od = new DateTime(pod.Year, pod.Month, pod.Day, 10, 50, 00);
                d_do = new DateTime(pod.Year, pod.Month, pod.Day, 11, 15, 00);
                rek = tb_graf.NewRow();
                rek["pacjent"] = 2;
                rek["data_start"] = d_od;
                rek["data_stop"] = d_do;
                rek["pracownik"] = 1;
                rek["time_rej"] = DateTime.Now;
                rek["prac_rej"] = 1;
                rek["opis"] = "skrócenie nosa";
                rek["guid"] = Guid.NewGuid().ToString();
                tb_graf.Rows.Add(rek);


                d_od = new DateTime(pod.Year, pod.Month, pod.Day, 11, 30, 00);
                d_do = new DateTime(pod.Year, pod.Month, pod.Day, 11, 50, 00);
                rek = tb_graf.NewRow();
                rek["pacjent"] = 3;
                rek["data_start"] = d_od;
                rek["data_stop"] = d_do;
                rek["pracownik"] = 1;
                rek["time_rej"] = DateTime.Now;
                rek["prac_rej"] = 1;
                rek["opis"] = "eutanazja";
                rek["guid"] = Guid.NewGuid().ToString();
                tb_graf.Rows.Add(rek);


                d_od = new DateTime(pod.Year, pod.Month, pod.Day, 10, 30, 00);
                d_do = new DateTime(pod.Year, pod.Month, pod.Day, 11, 15, 00);
                rek = tb_graf.NewRow();
                rek["pacjent"] = 4;
                rek["data_start"] = d_od;
                rek["data_stop"] = d_do;
                rek["pracownik"] = 2;
                rek["time_rej"] = DateTime.Now;
                rek["prac_rej"] = 1;
                rek["opis"] = "oderwanie od koryta";
                rek["guid"] = Guid.NewGuid().ToString();
                tb_graf.Rows.Add(rek);

                // The fifth visit falls on the next day.
                d_od = new DateTime(pod.AddDays(1).Year, pod.AddDays(1).Month, pod.AddDays(1).Day, 12, 30, 00);
                d_do = new DateTime(pod.AddDays(1).Year, pod.AddDays(1).Month, pod.AddDays(1).Day, 13, 45, 00);
                rek = tb_graf.NewRow();
                rek["pacjent"] = 5;
                rek["data_start"] = d_od;
                rek["data_stop"] = d_do;
                rek["pracownik"] = 3;
                rek["time_rej"] = DateTime.Now;
                rek["prac_rej"] = 1;
                rek["opis"] = "strzyżenie i masaż";
                rek["guid"] = Guid.NewGuid().ToString();
                tb_graf.Rows.Add(rek);

                DateTime cr = DateTime.Now;
                for (int x = 0; x < tb_graf.Rows.Count; x++)
                {
                    cr = cr.AddSeconds(1);
                    rek = tb_graf.Rows[x];

                    int pacj = Convert.ToInt32(rek["pacjent"]);
                    int prac = Convert.ToInt32(rek["pracownik"]);
                    string opis = rek["opis"].ToString();
                    DateTime data_st = Convert.ToDateTime(rek["data_start"]);
                    DateTime data_so = Convert.ToDateTime(rek["data_stop"]);
                    string guid = rek["guid"].ToString();
                    int prac_rej = Convert.ToInt32(rek["prac_rej"]);
                    DateTime time_rej = Convert.ToDateTime(rek["time_rej"]);
                    string cc = "SELECT COUNT(*) FROM CV_GRAFIK ";
                    cc = cc + "WHERE pacjent=" + pacj.ToString() + " ";
                    cc = cc + "AND pracownik=" + prac.ToString() + " ";
                    // Duplicate test on patient, doctor and start time.
                    cc = cc + "AND data_start='" + data_st.ToString() + "' ";


                    if (Convert.ToInt32(new MySqlCommand(cc, sc).ExecuteScalar()) == 0)
                    {
                        cc = "INSERT INTO CV_GRAFIK ";
                        cc += "(pacjent, pracownik, data_start, data_stop, opis, guid, time_rej, prac_rej, time_upd, prac_upd) VALUES ";
                        cc = cc + "(" + pacj.ToString() + ", " + prac.ToString() + ", '" + data_st.ToString() + "', '" + data_so.ToString() + "', '" + opis + "', '" + guid + "', '" + time_rej.ToString() + "', " + prac_rej.ToString() + ", '" + time_rej.ToString() + "', " + prac_rej.ToString() + ") ";
                        new MySqlCommand(cc, sc).ExecuteNonQuery();
                    }
                }

                System.Data.DataTable tb_pac = new System.Data.DataTable();
                tb_pac.Columns.Add("kod", typeof(int));
                tb_pac.Columns.Add("imie", typeof(string));
                tb_pac.Columns.Add("nazwisko", typeof(string));
                rek = tb_pac.NewRow();
                rek["kod"] = 1;
                rek["imie"] = "Pchła";
                rek["nazwisko"] = "Szachrajka";
                tb_pac.Rows.Add(rek);

                rek = tb_pac.NewRow();
                rek["kod"] = 2;
                rek["imie"] = "Mateuszek";
                rek["nazwisko"] = "Kłamczuszek";
                tb_pac.Rows.Add(rek);

                rek = tb_pac.NewRow();
                rek["kod"] = 3;
                rek["imie"] = "Jarosław";
                rek["nazwisko"] = "Polskęzbaw";
                tb_pac.Rows.Add(rek);

                rek = tb_pac.NewRow();
                rek["kod"] = 4;
                rek["imie"] = "Mniejniż";
                rek["nazwisko"] = "Zero";
                tb_pac.Rows.Add(rek);

                for (int x = 0; x < tb_pac.Rows.Count; x++)
                {
                    rek = tb_pac.Rows[x];

                    int kod = Convert.ToInt32(rek["kod"]);
                    string imie = rek["imie"].ToString();
                    string naz = rek["nazwisko"].ToString();

                    string cc = "SELECT COUNT(*) FROM CV_PACJENT WHERE kod=" + kod.ToString();
                    if (Convert.ToInt32(new MySqlCommand(cc, sc).ExecuteScalar()) == 0)
                    {
                        cc = "INSERT INTO CV_PACJENT ";
                        cc += "(kod, imie, nazwisko) VALUES ";
                        cc = cc + "(" + kod.ToString() + ", '" + imie + "', '" + naz + "') ";
                        new MySqlCommand(cc, sc).ExecuteNonQuery();
                    }
                }



            }
            sc.Close();
            sc.Dispose();



            MessageBox.Show("Gotowe, dane (grafik, pacjenci, pracownicy) utworzone");
        }

        private void bt_sets_Click(object sender, EventArgs e)
        {
            string def = state;
            if (this.akt_user.kod == 0 || this.akt_user.kod == -9)
            {
                def = "ADMIN";
            }
            else
            {
                def = "USER";
            }
            // otwórz formularz opcje programu
            DataRow p_set = rek_par1;
            form_par_A ff = new form_par_A(tab_par, p_set, plk_par, cs, def, akt_user);
            ff.ShowDialog();
            if (ff.Tag.ToString() == "1")
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the SMS form as a dialog with the main connection and parameters.
        /// </summary>
        private void bt_SMS_Click(object sender, EventArgs e)
        {
            // otwórz formularz generowania kodów sms
            form_SMS ff = new form_SMS(cs, rek_par1);
            ff.ShowDialog();
        }

        // format nazwa xxxx-xx-xx
        private bool is_lic(string pr)
        {

            // Returns true when the right for code pr is "OK" or a date after today. A non-empty
            // value that does not parse also counts as valid, through DateTime.MaxValue. Example:
            // an expiry date equal to today is not after today, so the module is refused. Only the
            // first 15 names are searched.
            bool ok = false;

            for (int i = 0; i < 15; i++)
            {
                if (names[i] == pr)
                {
                    if (rights[i].Trim() == "OK")
                    {
                        ok = true;
                        break;
                    }
                    else
                    {
                        if (rights[i].Trim().Length > 0)
                        {
                            DateTime dt = DateTime.MaxValue;
                            try
                            {
                                dt = System.Convert.ToDateTime(rights[i]);
                            }
                            catch { }
                            if (dt > DateTime.Now.Date)
                            {
                                ok = true;
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            return ok;

        }

        private double il_dni(string pr)
        {
            // Days left on the right for code pr: 999999 when it is empty or the code is not
            // found, otherwise the gap to the date. For "OK" the parse fails and the default of
            // now plus 999999 days is kept, giving about 999999. Example: an expiry five days
            // ahead gives 5, and one already past gives a negative count.
            double dni = 999999;

            for (int i = 0; i < 15; i++)
            {
                if (names[i] == pr)
                {
                    if (rights[i].Trim().Length > 0)
                    {
                        DateTime dt = DateTime.Now.AddDays(dni);
                        try
                        {
                            dt = System.Convert.ToDateTime(rights[i]);
                        }
                        catch { }
                        dni = (dt - DateTime.Now.Date).TotalDays;
                        break;
                    }
                }
            }
            return dni;
        }

        /// <summary>
        /// Checks for new messages. If a MAIN_CHAT window is open, it only moves last_time.
        /// Otherwise it counts CV_CHATS rows after last_time that the user sent or received, or
        /// that go to ALL or to a group matching the user's flags. kom_start TAK forces the count
        /// to 999, so the messenger starts at the first check. last_time then moves to now, and a
        /// positive count starts the messenger.
        /// </summary>
        private void check_chat(CV_user aku, DataRow rkp)
        {
            if (rkp["timer_CHT"].ToString() == "NIE") return;

            bool ind = false;
            // The messenger window is recognised by its form name, MAIN_CHAT.
            foreach (Form f in Application.OpenForms)
            {

                if (f.Name.Trim() == "MAIN_CHAT")
                {
                    last_time = DateTime.Now;
                    ind = true;
                    break;
                }
            }
            if (ind == false)
            {
                string zap = "SELECT COUNT(*) ";
                zap += "FROM CV_CHATS ";
                zap = zap + "WHERE time_rej>'" + last_time.ToString() + "' ";
                // The parenthesis opened here closes after the group terms added below.
                zap = zap + "AND (nadawca=" + akt_user.kod.ToString() + " OR adresat=" + akt_user.kod.ToString() + " OR grupa='ALL' ";
                if (aku.lekarz == "T") zap += " OR grupa='LEK' ";
                if (aku.recepcja == "T") zap += " OR grupa='REC' ";
                if (aku.kasjer == "T") zap += " OR grupa='KAS' ";
                if (aku.ksiegowy == "T") zap += " OR grupa='KSH' ";
                zap += ")";
                int ii = 0;
                // kom_start TAK skips the query.
                if (rek_par1["kom_start"].ToString() == "TAK")
                {
                    ii = 999;
                }
                else
                {
                    MySqlConnection cs = new MySqlConnection(this.cs);
                    try
                    {
                        cs.Open();
                    }
                    catch
                    { }
                    if (cs.State == ConnectionState.Open)
                    {
                        MySqlCommand cs1 = new MySqlCommand(zap, cs);
                        try
                        {
                            ii = System.Convert.ToInt32(cs1.ExecuteScalar());
                        }
                        catch { }
                    }
                    cs.Close();
                }
                last_time = DateTime.Now;
                if (ii > 0)
                {
                    if (thrc == null || thrc.IsAlive == false)
                    {
                        try
                        {
                            new chat_Thread("CMV", cs, cs_dod, rek_par1, akt_user).StartUiThread();   // w wątku programu (Mono)
                        }
                        catch
                        { }
                    }
                }

            }
        }

        /// <summary>
        /// Runs the chat check every minute unless timer_CHT is NIE.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (rek_par1["timer_CHT"].ToString() != "NIE")
            {
                check_chat(akt_user, rek_par1);
            }
        }

        /// <summary>
        /// Loads the orders of doctor kd: every NEW order whatever its date, plus any order
        /// starting within the range. It uses the shared connection and disposes it afterwards. No
        /// rows clears grid_main; otherwise descriptions are added and the visible columns set.
        /// </summary>
        private void lista_zlec(int kd, DateTime dt_od, DateTime dt_do)
        {
            System.Data.DataTable tb_zlec = new System.Data.DataTable();
            // ustaw pola opisu
            tb_zlec.Columns.Add("stat_opis", typeof(string));
            tb_zlec.Columns.Add("pacjent_opis", typeof(string));

            try
            {
                // Opens the shared connection; if it is already open, the exception is caught and
                // the query runs on it.
                sc.Open();
            }
            catch
            { }
            if (sc.State == ConnectionState.Open)
            {
                string zap = "SELECT tz.*, ";
                zap = zap + "tp.imie AS im_lek, tp.nazwisko AS naz_lek, ";
                zap = zap + "tk.kod, tk.imie, tk.nazwisko, tk.pesel, tk.komorka, tk.email, tk.info ";
                zap = zap + "FROM CV_ZLECENIA tz ";
                zap = zap + "LEFT JOIN CV_PRA tp ON tp.kod=tz.pracownik ";
                zap = zap + "LEFT JOIN CV_PACJENT tk ON tk.kod=tz.pacjent ";
                zap = zap + "WHERE tz.pracownik=" + kd.ToString() + " ";
                // DATE() drops the time part, so both ends of the range match whole days.
                zap = zap + "AND (tz.status='NEW' OR (DATE(tz.data_start)>='" + dt_od.Date.ToShortDateString() + "' AND DATE(tz.data_start)<='" + dt_do.Date.ToShortDateString() + "')) ";

                MySqlDataAdapter da = new MySqlDataAdapter(zap, sc);
                // Fill appends the query columns after the two description columns added above.
                da.Fill(tb_zlec);
            }
            sc.Close();
            sc.Dispose();

            // dodaj opisy
            if (tb_zlec.Rows.Count == 0)
            {
                this.grid_main.DataSource = null;
                return;
            }

            for (int i = 0; i < tb_zlec.Rows.Count; i++)
            {
                DataRow row = tb_zlec.Rows[i];
                string sta = row["status"].ToString();
                string im_p = row["imie"].ToString();
                string na_p = row["nazwisko"].ToString();

                // NEW, OLD and DEL get their own texts; any other status shows ---.
                string st1 = (sta == "NEW") ? "aktywne - w toku" : (sta == "OLD") ? "zamknięte" : (sta == "DEL") ? "skasowane" : "---";
                row["stat_opis"] = st1;
                row["pacjent_opis"] = im_p + " " + na_p;
            }







            grid_main.Dock = DockStyle.Fill;
            grid_main.SelectionMode = (rek_par1["fullrow"].ToString() == "TAK") ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            grid_main.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid_main.RowTemplate.Height = 18;
            grid_main.AllowUserToAddRows = false;
            grid_main.ReadOnly = true;
            grid_main.RowHeadersVisible = false;
            grid_main.AllowUserToResizeRows = false;
            cv_proc.kolumny(grid_main, tb_zlec);

            grid_main.DataSource = tb_zlec;
            grid_main.AutoGenerateColumns = false;

            for (int k = 0; k < grid_main.ColumnCount; k++)
            {
                grid_main.Columns[k].Visible = false;
            }

            grid_main.Columns["zlecenie"].DisplayIndex = 0;
            grid_main.Columns["zlecenie"].HeaderText = "Zlec.";
            grid_main.Columns["zlecenie"].Width = 45;
            grid_main.Columns["zlecenie"].Visible = true;
            grid_main.Columns["zlecenie"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_main.Columns["data_start"].DisplayIndex = 1;
            grid_main.Columns["data_start"].HeaderText = "z dnia";
            grid_main.Columns["data_start"].Width = 120;
            grid_main.Columns["data_start"].Visible = true;
            grid_main.Columns["data_start"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;



            grid_main.Columns["stat_opis"].DisplayIndex = 3;
            grid_main.Columns["stat_opis"].HeaderText = "Status";
            grid_main.Columns["stat_opis"].Width = 100;
            grid_main.Columns["stat_opis"].Visible = true;

            grid_main.Columns["kod"].DisplayIndex = 10;
            grid_main.Columns["kod"].HeaderText = "Pacjent";
            grid_main.Columns["kod"].Width = 50;
            grid_main.Columns["kod"].Visible = true;
            grid_main.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_main.Columns["pesel"].DisplayIndex = 11;
            grid_main.Columns["pesel"].HeaderText = "PESEL";
            grid_main.Columns["pesel"].Width = 80;
            grid_main.Columns["pesel"].Visible = true;
            grid_main.Columns["pesel"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid_main.Columns["pacjent_opis"].DisplayIndex = 12;
            grid_main.Columns["pacjent_opis"].HeaderText = "Opis";
            grid_main.Columns["pacjent_opis"].Width = 200;
            grid_main.Columns["pacjent_opis"].Visible = true;

            grid_main.Columns["komorka"].DisplayIndex = 15;
            grid_main.Columns["komorka"].HeaderText = "Telefon";
            grid_main.Columns["komorka"].Width = 80;
            grid_main.Columns["komorka"].Visible = true;

            grid_main.Columns["email"].DisplayIndex = 16;
            grid_main.Columns["email"].HeaderText = "Adres email";
            grid_main.Columns["email"].Width = 150;
            grid_main.Columns["email"].Visible = true;



            grid_main.Columns["info"].DisplayIndex = 17;
            grid_main.Columns["info"].HeaderText = "Informacje dadatkowe";
            grid_main.Columns["info"].Width = 600;
            grid_main.Columns["info"].Visible = true;

        }

        /// <summary>
        /// Header clicks have RowIndex -1 and are ignored. Otherwise the order number opens
        /// form_zlecenie as a dialog, together with the cached doctors.
        /// </summary>
        private void grid_main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = grid_main.Rows[e.RowIndex];
            int ido = Convert.ToInt32(row.Cells["zlecenie"].Value);
            string sta = row.Cells["status"].Value.ToString();
            form_zlecenie vf = new form_zlecenie(cs, cs_dod, rek_par1, new CV_wizyta(), ido, tb_lek, akt_user);
            vf.ShowDialog();

        }

        /// <summary>
        /// Opens the forms generator for reception or doctor users.
        /// </summary>
        private void bt_form_Click(object sender, EventArgs e)
        {
            // otwórz formularz generowania formularzy
            if (akt_user.recepcja == "T" || akt_user.lekarz == "T")
            {
                form_form ff = new form_form(cs, cs_dod, akt_user, rek_par1);
                ff.ShowDialog();
                return;
            }
            MessageBox.Show("Dostęp do formularzy tylko dla recepcji...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Opens the service catalogue without a dialog, on the shared connection.
        /// </summary>
        private void bt_usl_Click(object sender, EventArgs e)
        {
            form_usl ff = new form_usl(this.sc);
            ff.Show();
        }

        private void lb_znlek_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("Hello World let's integrate!");
        }

        private const string BaseUrl = "https://www.znanylekarz.pl";
        private const string TokenUrl = "/oauth/v2/token";
        private const string ClientId = "<CLIENT_ID>";
        private const string ClientSecret = "<CLIENT_SECRET>";

        private static async Task<string> GetToken()
        {
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseUrl);
            var authorizationEndpoint =
                            String.Format("{0}:{1}", ClientId, ClientSecret);
            var authorizationEndpointInBytes = System.Text.Encoding.UTF8.GetBytes(authorizationEndpoint);
            var encodedAuthorizationEndpoint =
                System.Convert.ToBase64String(authorizationEndpointInBytes);

            var requestContent = new FormUrlEncodedContent(
                new List<KeyValuePair<string, string>>
                {
                     new KeyValuePair<string, string>("grant_type", "client_credentials"),
                     new KeyValuePair<string, string>("scope", "integration")
                });
            var request = new HttpRequestMessage(HttpMethod.Post, TokenUrl)
            { Content = requestContent };

            request.Headers.Add("Authorization",
                String.Format("Basic {0}", encodedAuthorizationEndpoint));

            var response = await client.SendAsync(request);
            return "";
        }

        /// <summary>
        /// Colours the row captured by grid_rec_RowEnter according to its z_stat value.
        /// </summary>
        private void grid_rec_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dgr != null)
            {
                string zst = dgr.Cells["z_stat"].Value.ToString();
                if (zst == "KAS")
                {
                    dgr.DefaultCellStyle.BackColor = Color.LimeGreen;
                }
                if (zst == "OLD")
                {
                    dgr.DefaultCellStyle.BackColor = Color.Gray;
                }
                if (zst == "OLD" || zst == "AKT" || zst == "NEW")
                {
                    dgr.DefaultCellStyle.BackColor = Color.Yellow;
                }
            }
        }

        /// <summary>
        /// Remembers the row that was entered, for formatting; a negative index clears it.
        /// </summary>
        private void grid_rec_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            dgr = null;
            int ido = e.RowIndex;
            if(ido >= 0)
            {
                dgr = grid_rec.Rows[ido];
            }
        }
        private DataGridViewRow dgr;

        /// <summary>
        /// Standard designer disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates and places the controls and wires their handlers. The login
        /// panel, tab control and filter panel start hidden, and the filter checkboxes start
        /// checked but disabled; set_ro changes these after login.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_grafik = new System.Windows.Forms.Button();
            this.bt_pacjent = new System.Windows.Forms.Button();
            this.bt_prac = new System.Windows.Forms.Button();
            this.bt_log = new System.Windows.Forms.Button();
            this.tb_login = new System.Windows.Forms.TextBox();
            this.pn_login = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_user = new System.Windows.Forms.Label();
            this.rt_rec = new System.Windows.Forms.RichTextBox();
            this.pcb_logo = new System.Windows.Forms.PictureBox();
            this.bt_SMS = new System.Windows.Forms.Button();
            this.lab_lic = new System.Windows.Forms.Label();
            this.tbc_main = new System.Windows.Forms.TabControl();
            this.tab_REC = new System.Windows.Forms.TabPage();
            this.spc_main = new System.Windows.Forms.SplitContainer();
            this.grid_rec = new System.Windows.Forms.DataGridView();
            this.spc_info = new System.Windows.Forms.SplitContainer();
            this.rt_info = new System.Windows.Forms.RichTextBox();
            this.tab_LEK = new System.Windows.Forms.TabPage();
            this.grid_main = new System.Windows.Forms.DataGridView();
            this.bt_form = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_clear = new System.Windows.Forms.LinkLabel();
            this.lb_do = new System.Windows.Forms.LinkLabel();
            this.dtp_do = new System.Windows.Forms.DateTimePicker();
            this.lb_stat = new System.Windows.Forms.Label();
            this.lab_ver = new System.Windows.Forms.LinkLabel();
            this.lab_firma = new System.Windows.Forms.Label();
            this.dtp_od = new System.Windows.Forms.DateTimePicker();
            this.lb_ref = new System.Windows.Forms.LinkLabel();
            this.ch_npt = new System.Windows.Forms.CheckBox();
            this.ch_pt = new System.Windows.Forms.CheckBox();
            this.ch_old = new System.Windows.Forms.CheckBox();
            this.ch_akt = new System.Windows.Forms.CheckBox();
            this.ch_new = new System.Windows.Forms.CheckBox();
            this.tb_seek = new System.Windows.Forms.TextBox();
            this.lab_firma2 = new System.Windows.Forms.Label();
            this.bt_ktr = new System.Windows.Forms.Button();
            this.bt_rap = new System.Windows.Forms.Button();
            this.bt_kas = new System.Windows.Forms.Button();
            this.bt_usl = new System.Windows.Forms.Button();
            this.lb_znlek = new System.Windows.Forms.LinkLabel();
            this.pn_login.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_logo)).BeginInit();
            this.tbc_main.SuspendLayout();
            this.tab_REC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_rec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spc_info)).BeginInit();
            this.spc_info.Panel1.SuspendLayout();
            this.spc_info.Panel2.SuspendLayout();
            this.spc_info.SuspendLayout();
            this.tab_LEK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_main)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_grafik
            // 
            this.bt_grafik.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_grafik.Location = new System.Drawing.Point(5, 39);
            this.bt_grafik.Name = "bt_grafik";
            this.bt_grafik.Size = new System.Drawing.Size(166, 97);
            this.bt_grafik.TabIndex = 0;
            this.bt_grafik.TabStop = false;
            this.bt_grafik.Text = "GRAFIK";
            this.bt_grafik.UseVisualStyleBackColor = true;
            this.bt_grafik.Click += new System.EventHandler(this.bt_grafik_Click);
            // 
            // bt_pacjent
            // 
            this.bt_pacjent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_pacjent.Location = new System.Drawing.Point(176, 39);
            this.bt_pacjent.Name = "bt_pacjent";
            this.bt_pacjent.Size = new System.Drawing.Size(166, 97);
            this.bt_pacjent.TabIndex = 2;
            this.bt_pacjent.TabStop = false;
            this.bt_pacjent.Text = "PACJENCI";
            this.bt_pacjent.UseVisualStyleBackColor = true;
            this.bt_pacjent.Click += new System.EventHandler(this.bt_pacjent_Click);
            // 
            // bt_prac
            // 
            this.bt_prac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_prac.Location = new System.Drawing.Point(672, 18);
            this.bt_prac.Name = "bt_prac";
            this.bt_prac.Size = new System.Drawing.Size(150, 56);
            this.bt_prac.TabIndex = 3;
            this.bt_prac.TabStop = false;
            this.bt_prac.Text = "PRACOWNICY\r\nLEKARZE\r\n";
            this.bt_prac.UseVisualStyleBackColor = true;
            this.bt_prac.Click += new System.EventHandler(this.bt_prac_Click);
            // 
            // bt_log
            // 
            this.bt_log.Location = new System.Drawing.Point(5, 8);
            this.bt_log.Name = "bt_log";
            this.bt_log.Size = new System.Drawing.Size(78, 25);
            this.bt_log.TabIndex = 4;
            this.bt_log.TabStop = false;
            this.bt_log.Text = "WYLOGUJ";
            this.bt_log.UseVisualStyleBackColor = true;
            this.bt_log.Visible = false;
            this.bt_log.Click += new System.EventHandler(this.bt_log_Click);
            // 
            // tb_login
            // 
            this.tb_login.Location = new System.Drawing.Point(52, 4);
            this.tb_login.Name = "tb_login";
            this.tb_login.Size = new System.Drawing.Size(111, 20);
            this.tb_login.TabIndex = 6;
            this.tb_login.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_login_KeyPress);
            // 
            // pn_login
            // 
            this.pn_login.BackColor = System.Drawing.Color.Yellow;
            this.pn_login.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_login.Controls.Add(this.label2);
            this.pn_login.Controls.Add(this.tb_pass);
            this.pn_login.Controls.Add(this.label1);
            this.pn_login.Controls.Add(this.tb_login);
            this.pn_login.Location = new System.Drawing.Point(5, 6);
            this.pn_login.Name = "pn_login";
            this.pn_login.Size = new System.Drawing.Size(337, 29);
            this.pn_login.TabIndex = 7;
            this.pn_login.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "HASŁO";
            // 
            // tb_pass
            // 
            this.tb_pass.Location = new System.Drawing.Point(215, 4);
            this.tb_pass.MaxLength = 20;
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.PasswordChar = '*';
            this.tb_pass.Size = new System.Drawing.Size(111, 20);
            this.tb_pass.TabIndex = 9;
            this.tb_pass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_pass_KeyPress);
            this.tb_pass.Leave += new System.EventHandler(this.tb_pass_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "LOGIN";
            // 
            // lab_user
            // 
            this.lab_user.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_user.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_user.Location = new System.Drawing.Point(93, 9);
            this.lab_user.Name = "lab_user";
            this.lab_user.Size = new System.Drawing.Size(639, 23);
            this.lab_user.TabIndex = 8;
            this.lab_user.Text = "Czerwony Kapturek";
            this.lab_user.Visible = false;
            // 
            // rt_rec
            // 
            this.rt_rec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rt_rec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_rec.Location = new System.Drawing.Point(0, 0);
            this.rt_rec.Name = "rt_rec";
            this.rt_rec.Size = new System.Drawing.Size(344, 178);
            this.rt_rec.TabIndex = 10;
            this.rt_rec.Text = "";
            // 
            // pcb_logo
            // 
            this.pcb_logo.Location = new System.Drawing.Point(348, 39);
            this.pcb_logo.Name = "pcb_logo";
            this.pcb_logo.Size = new System.Drawing.Size(275, 97);
            this.pcb_logo.TabIndex = 19;
            this.pcb_logo.TabStop = false;
            // 
            // bt_SMS
            // 
            this.bt_SMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_SMS.Location = new System.Drawing.Point(828, 49);
            this.bt_SMS.Name = "bt_SMS";
            this.bt_SMS.Size = new System.Drawing.Size(150, 25);
            this.bt_SMS.TabIndex = 20;
            this.bt_SMS.TabStop = false;
            this.bt_SMS.Text = "Generator SMS-ów";
            this.bt_SMS.UseVisualStyleBackColor = true;
            this.bt_SMS.Click += new System.EventHandler(this.bt_SMS_Click);
            // 
            // lab_lic
            // 
            this.lab_lic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_lic.BackColor = System.Drawing.Color.Transparent;
            this.lab_lic.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lab_lic.Location = new System.Drawing.Point(766, 1);
            this.lab_lic.Name = "lab_lic";
            this.lab_lic.Size = new System.Drawing.Size(212, 14);
            this.lab_lic.TabIndex = 61;
            this.lab_lic.Text = "Licencja";
            this.lab_lic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lab_lic.Visible = false;
            // 
            // tbc_main
            // 
            this.tbc_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbc_main.Controls.Add(this.tab_REC);
            this.tbc_main.Controls.Add(this.tab_LEK);
            this.tbc_main.Location = new System.Drawing.Point(5, 136);
            this.tbc_main.Name = "tbc_main";
            this.tbc_main.SelectedIndex = 0;
            this.tbc_main.Size = new System.Drawing.Size(973, 279);
            this.tbc_main.TabIndex = 62;
            this.tbc_main.Visible = false;
            // 
            // tab_REC
            // 
            this.tab_REC.Controls.Add(this.spc_main);
            this.tab_REC.Location = new System.Drawing.Point(4, 22);
            this.tab_REC.Name = "tab_REC";
            this.tab_REC.Padding = new System.Windows.Forms.Padding(3);
            this.tab_REC.Size = new System.Drawing.Size(965, 253);
            this.tab_REC.TabIndex = 0;
            this.tab_REC.Text = "RECEPCJA - BIEŻĄCE WIZYTY";
            this.tab_REC.UseVisualStyleBackColor = true;
            // 
            // spc_main
            // 
            this.spc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_main.Location = new System.Drawing.Point(3, 3);
            this.spc_main.Name = "spc_main";
            // 
            // spc_main.Panel1
            // 
            this.spc_main.Panel1.Controls.Add(this.grid_rec);
            // 
            // spc_main.Panel2
            // 
            this.spc_main.Panel2.Controls.Add(this.spc_info);
            this.spc_main.Size = new System.Drawing.Size(959, 247);
            this.spc_main.SplitterDistance = 611;
            this.spc_main.TabIndex = 0;
            // 
            // grid_rec
            // 
            this.grid_rec.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid_rec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_rec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_rec.Location = new System.Drawing.Point(0, 0);
            this.grid_rec.Name = "grid_rec";
            this.grid_rec.Size = new System.Drawing.Size(611, 247);
            this.grid_rec.TabIndex = 1;
            this.grid_rec.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_rec_CellFormatting);
            this.grid_rec.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_rec_RowEnter);
            // 
            // spc_info
            // 
            this.spc_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc_info.Location = new System.Drawing.Point(0, 0);
            this.spc_info.Name = "spc_info";
            this.spc_info.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spc_info.Panel1
            // 
            this.spc_info.Panel1.Controls.Add(this.rt_rec);
            // 
            // spc_info.Panel2
            // 
            this.spc_info.Panel2.Controls.Add(this.rt_info);
            this.spc_info.Size = new System.Drawing.Size(344, 247);
            this.spc_info.SplitterDistance = 178;
            this.spc_info.TabIndex = 0;
            // 
            // rt_info
            // 
            this.rt_info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rt_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rt_info.Location = new System.Drawing.Point(0, 0);
            this.rt_info.Name = "rt_info";
            this.rt_info.Size = new System.Drawing.Size(344, 65);
            this.rt_info.TabIndex = 11;
            this.rt_info.Text = "";
            // 
            // tab_LEK
            // 
            this.tab_LEK.Controls.Add(this.grid_main);
            this.tab_LEK.Location = new System.Drawing.Point(4, 22);
            this.tab_LEK.Name = "tab_LEK";
            this.tab_LEK.Padding = new System.Windows.Forms.Padding(3);
            this.tab_LEK.Size = new System.Drawing.Size(965, 253);
            this.tab_LEK.TabIndex = 1;
            this.tab_LEK.Text = "LEKARZ - BIEŻĄCE KONSULTACJE / ZLECENIA ";
            this.tab_LEK.UseVisualStyleBackColor = true;
            // 
            // grid_main
            // 
            this.grid_main.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid_main.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_main.Location = new System.Drawing.Point(3, 3);
            this.grid_main.Name = "grid_main";
            this.grid_main.Size = new System.Drawing.Size(959, 247);
            this.grid_main.TabIndex = 0;
            this.grid_main.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_main_CellDoubleClick);
            // 
            // bt_form
            // 
            this.bt_form.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_form.Enabled = false;
            this.bt_form.Location = new System.Drawing.Point(828, 80);
            this.bt_form.Name = "bt_form";
            this.bt_form.Size = new System.Drawing.Size(150, 25);
            this.bt_form.TabIndex = 66;
            this.bt_form.TabStop = false;
            this.bt_form.Text = "Generator formularzy";
            this.bt_form.UseVisualStyleBackColor = true;
            this.bt_form.Click += new System.EventHandler(this.bt_form_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lb_clear);
            this.panel1.Controls.Add(this.lb_do);
            this.panel1.Controls.Add(this.dtp_do);
            this.panel1.Controls.Add(this.lb_stat);
            this.panel1.Controls.Add(this.lab_ver);
            this.panel1.Controls.Add(this.lab_firma);
            this.panel1.Controls.Add(this.dtp_od);
            this.panel1.Controls.Add(this.lb_ref);
            this.panel1.Controls.Add(this.ch_npt);
            this.panel1.Controls.Add(this.ch_pt);
            this.panel1.Controls.Add(this.ch_old);
            this.panel1.Controls.Add(this.ch_akt);
            this.panel1.Controls.Add(this.ch_new);
            this.panel1.Controls.Add(this.tb_seek);
            this.panel1.Location = new System.Drawing.Point(1, 418);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(983, 41);
            this.panel1.TabIndex = 67;
            this.panel1.Visible = false;
            // 
            // lb_clear
            // 
            this.lb_clear.AutoSize = true;
            this.lb_clear.Enabled = false;
            this.lb_clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb_clear.Location = new System.Drawing.Point(736, 2);
            this.lb_clear.Name = "lb_clear";
            this.lb_clear.Size = new System.Drawing.Size(23, 24);
            this.lb_clear.TabIndex = 79;
            this.lb_clear.TabStop = true;
            this.lb_clear.Text = "C";
            this.lb_clear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_clear_LinkClicked);
            // 
            // lb_do
            // 
            this.lb_do.AutoSize = true;
            this.lb_do.Enabled = false;
            this.lb_do.Location = new System.Drawing.Point(328, 9);
            this.lb_do.Name = "lb_do";
            this.lb_do.Size = new System.Drawing.Size(19, 13);
            this.lb_do.TabIndex = 78;
            this.lb_do.TabStop = true;
            this.lb_do.Text = "do";
            this.lb_do.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_do_LinkClicked);
            // 
            // dtp_do
            // 
            this.dtp_do.CustomFormat = "yyyy-MM-dd";
            this.dtp_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_do.Location = new System.Drawing.Point(349, 5);
            this.dtp_do.Name = "dtp_do";
            this.dtp_do.Size = new System.Drawing.Size(93, 20);
            this.dtp_do.TabIndex = 67;
            this.dtp_do.TabStop = false;
            this.dtp_do.ValueChanged += new System.EventHandler(this.dtp_do_ValueChanged);
            // 
            // lb_stat
            // 
            this.lb_stat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_stat.Location = new System.Drawing.Point(907, 2);
            this.lb_stat.Name = "lb_stat";
            this.lb_stat.Size = new System.Drawing.Size(73, 14);
            this.lb_stat.TabIndex = 77;
            this.lb_stat.Text = "...";
            this.lb_stat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_ver
            // 
            this.lab_ver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_ver.BackColor = System.Drawing.Color.Transparent;
            this.lab_ver.Location = new System.Drawing.Point(910, 24);
            this.lab_ver.Name = "lab_ver";
            this.lab_ver.Size = new System.Drawing.Size(69, 14);
            this.lab_ver.TabIndex = 76;
            this.lab_ver.TabStop = true;
            this.lab_ver.Text = "v.1.00a";
            this.lab_ver.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lab_firma
            // 
            this.lab_firma.ForeColor = System.Drawing.Color.Green;
            this.lab_firma.Location = new System.Drawing.Point(3, 28);
            this.lab_firma.Name = "lab_firma";
            this.lab_firma.Size = new System.Drawing.Size(439, 13);
            this.lab_firma.TabIndex = 75;
            this.lab_firma.Text = "Firma";
            // 
            // dtp_od
            // 
            this.dtp_od.CustomFormat = "yyyy-MM-dd";
            this.dtp_od.Location = new System.Drawing.Point(113, 5);
            this.dtp_od.Name = "dtp_od";
            this.dtp_od.Size = new System.Drawing.Size(212, 20);
            this.dtp_od.TabIndex = 66;
            this.dtp_od.TabStop = false;
            this.dtp_od.ValueChanged += new System.EventHandler(this.dtp_od_ValueChanged);
            // 
            // lb_ref
            // 
            this.lb_ref.AutoSize = true;
            this.lb_ref.Enabled = false;
            this.lb_ref.Location = new System.Drawing.Point(736, 24);
            this.lb_ref.Name = "lb_ref";
            this.lb_ref.Size = new System.Drawing.Size(45, 13);
            this.lb_ref.TabIndex = 74;
            this.lb_ref.TabStop = true;
            this.lb_ref.Text = "odśwież";
            this.lb_ref.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_ref_LinkClicked);
            // 
            // ch_npt
            // 
            this.ch_npt.AutoSize = true;
            this.ch_npt.Checked = true;
            this.ch_npt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_npt.Enabled = false;
            this.ch_npt.Location = new System.Drawing.Point(536, 23);
            this.ch_npt.Name = "ch_npt";
            this.ch_npt.Size = new System.Drawing.Size(103, 17);
            this.ch_npt.TabIndex = 73;
            this.ch_npt.Text = "niepotwierdzone";
            this.ch_npt.UseVisualStyleBackColor = true;
            this.ch_npt.CheckedChanged += new System.EventHandler(this.ch_npt_CheckedChanged);
            // 
            // ch_pt
            // 
            this.ch_pt.AutoSize = true;
            this.ch_pt.Checked = true;
            this.ch_pt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_pt.Enabled = false;
            this.ch_pt.Location = new System.Drawing.Point(448, 23);
            this.ch_pt.Name = "ch_pt";
            this.ch_pt.Size = new System.Drawing.Size(89, 17);
            this.ch_pt.TabIndex = 72;
            this.ch_pt.Text = "potwierdzone";
            this.ch_pt.UseVisualStyleBackColor = true;
            this.ch_pt.CheckedChanged += new System.EventHandler(this.ch_pt_CheckedChanged);
            // 
            // ch_old
            // 
            this.ch_old.AutoSize = true;
            this.ch_old.Checked = true;
            this.ch_old.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_old.Enabled = false;
            this.ch_old.Location = new System.Drawing.Point(654, 5);
            this.ch_old.Name = "ch_old";
            this.ch_old.Size = new System.Drawing.Size(84, 17);
            this.ch_old.TabIndex = 71;
            this.ch_old.Text = "zakończone";
            this.ch_old.UseVisualStyleBackColor = true;
            this.ch_old.CheckedChanged += new System.EventHandler(this.ch_old_CheckedChanged);
            // 
            // ch_akt
            // 
            this.ch_akt.AutoSize = true;
            this.ch_akt.Checked = true;
            this.ch_akt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_akt.Enabled = false;
            this.ch_akt.Location = new System.Drawing.Point(592, 5);
            this.ch_akt.Name = "ch_akt";
            this.ch_akt.Size = new System.Drawing.Size(58, 17);
            this.ch_akt.TabIndex = 70;
            this.ch_akt.Text = "w toku";
            this.ch_akt.UseVisualStyleBackColor = true;
            this.ch_akt.CheckedChanged += new System.EventHandler(this.ch_akt_CheckedChanged);
            // 
            // ch_new
            // 
            this.ch_new.AutoSize = true;
            this.ch_new.Checked = true;
            this.ch_new.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_new.Enabled = false;
            this.ch_new.Location = new System.Drawing.Point(448, 6);
            this.ch_new.Name = "ch_new";
            this.ch_new.Size = new System.Drawing.Size(141, 17);
            this.ch_new.TabIndex = 69;
            this.ch_new.Text = "oczekujące (bez zleceń)";
            this.ch_new.UseVisualStyleBackColor = true;
            this.ch_new.CheckedChanged += new System.EventHandler(this.ch_new_CheckedChanged);
            // 
            // tb_seek
            // 
            this.tb_seek.Location = new System.Drawing.Point(6, 5);
            this.tb_seek.Name = "tb_seek";
            this.tb_seek.Size = new System.Drawing.Size(101, 20);
            this.tb_seek.TabIndex = 68;
            this.tb_seek.TextChanged += new System.EventHandler(this.tb_seek_TextChanged);
            // 
            // lab_firma2
            // 
            this.lab_firma2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_firma2.ForeColor = System.Drawing.Color.Green;
            this.lab_firma2.Location = new System.Drawing.Point(4, 445);
            this.lab_firma2.Name = "lab_firma2";
            this.lab_firma2.Size = new System.Drawing.Size(439, 13);
            this.lab_firma2.TabIndex = 76;
            this.lab_firma2.Text = "Firma";
            // 
            // bt_ktr
            // 
            this.bt_ktr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ktr.Enabled = false;
            this.bt_ktr.Location = new System.Drawing.Point(672, 80);
            this.bt_ktr.Name = "bt_ktr";
            this.bt_ktr.Size = new System.Drawing.Size(150, 25);
            this.bt_ktr.TabIndex = 77;
            this.bt_ktr.TabStop = false;
            this.bt_ktr.Text = "Nabywcy / Dostawcy";
            this.bt_ktr.UseVisualStyleBackColor = true;
            // 
            // bt_rap
            // 
            this.bt_rap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_rap.Enabled = false;
            this.bt_rap.Location = new System.Drawing.Point(828, 111);
            this.bt_rap.Name = "bt_rap";
            this.bt_rap.Size = new System.Drawing.Size(150, 25);
            this.bt_rap.TabIndex = 78;
            this.bt_rap.TabStop = false;
            this.bt_rap.Text = "Raporty";
            this.bt_rap.UseVisualStyleBackColor = true;
            // 
            // bt_kas
            // 
            this.bt_kas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_kas.Enabled = false;
            this.bt_kas.Location = new System.Drawing.Point(672, 111);
            this.bt_kas.Name = "bt_kas";
            this.bt_kas.Size = new System.Drawing.Size(150, 25);
            this.bt_kas.TabIndex = 79;
            this.bt_kas.TabStop = false;
            this.bt_kas.Text = "KASA";
            this.bt_kas.UseVisualStyleBackColor = true;
            // 
            // bt_usl
            // 
            this.bt_usl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_usl.Location = new System.Drawing.Point(828, 18);
            this.bt_usl.Name = "bt_usl";
            this.bt_usl.Size = new System.Drawing.Size(150, 25);
            this.bt_usl.TabIndex = 80;
            this.bt_usl.TabStop = false;
            this.bt_usl.Text = "Katalog usług";
            this.bt_usl.UseVisualStyleBackColor = true;
            this.bt_usl.Click += new System.EventHandler(this.bt_usl_Click);
            // 
            // lb_znlek
            // 
            this.lb_znlek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_znlek.AutoSize = true;
            this.lb_znlek.Enabled = false;
            this.lb_znlek.Location = new System.Drawing.Point(669, 2);
            this.lb_znlek.Name = "lb_znlek";
            this.lb_znlek.Size = new System.Drawing.Size(66, 13);
            this.lb_znlek.TabIndex = 81;
            this.lb_znlek.TabStop = true;
            this.lb_znlek.Text = "znany lekarz";
            this.lb_znlek.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_znlek_LinkClicked);
            // 
            // Form_KLINIKA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.lb_znlek);
            this.Controls.Add(this.bt_usl);
            this.Controls.Add(this.bt_kas);
            this.Controls.Add(this.bt_rap);
            this.Controls.Add(this.bt_ktr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bt_form);
            this.Controls.Add(this.tbc_main);
            this.Controls.Add(this.lab_lic);
            this.Controls.Add(this.bt_SMS);
            this.Controls.Add(this.pcb_logo);
            this.Controls.Add(this.bt_prac);
            this.Controls.Add(this.bt_pacjent);
            this.Controls.Add(this.bt_grafik);
            this.Controls.Add(this.pn_login);
            this.Controls.Add(this.lab_user);
            this.Controls.Add(this.bt_log);
            this.Controls.Add(this.lab_firma2);
            this.KeyPreview = true;
            this.Name = "Form_KLINIKA";
            this.Text = "Obvavan-KLINIKA v.1.00";
            this.Activated += new System.EventHandler(this.Form_KLINIKA_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_KLINIKA_FormClosing);
            this.Load += new System.EventHandler(this.Form_KLINIKA_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_KLINIKA_KeyPress);
            this.pn_login.ResumeLayout(false);
            this.pn_login.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_logo)).EndInit();
            this.tbc_main.ResumeLayout(false);
            this.tab_REC.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_rec)).EndInit();
            this.spc_info.Panel1.ResumeLayout(false);
            this.spc_info.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_info)).EndInit();
            this.spc_info.ResumeLayout(false);
            this.tab_LEK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_main)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

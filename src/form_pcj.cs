/*
 * Shows a searchable grid of patient rows from the CV_PACJENT table and, beside it, an edit panel
 * for the selected patient: consent flags, two further persons and free-text notes. The
 * constructor sets the thread's date format, calls InitializeComponent and then ref_list, which
 * builds a filtered SELECT from tb_seek and binds the result to grid1. Entering a grid row copies
 * its cells into the static ret_pac and into the edit controls, in read-only mode. bt_new and
 * bt_kor switch to editing, and bt_save writes an UPDATE when ret_pac.id is set or an INSERT when
 * it is 0, then reloads the list filtered by the saved PESEL. ret_pac is also what the consent
 * printout and the documents dialog read, and the form's Tag is set to it at construction.
 */
using TALTAREL;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;


namespace TALTAREL
{
/// <summary>
/// akt_user, ret_pac and rek_par1 are static, so every open instance of this form shares them, and
/// constructing a second form replaces the user and settings row for both.
/// </summary>
public class form_pcj : Form
    {
        /// <summary>
        /// Connection string for the main database; sc is built from it, and it is passed on to
        /// cv_proc.dr_zgoda and form_doks.
        /// </summary>
        private string cs = "";
        /// <summary>
        /// Second connection string; the code here only passes it to form_doks.
        /// </summary>
        private string cs_dod = "";
        static CV_user akt_user = new CV_user();
        /// <summary>
        /// Patient record shared by the grid, the edit panel, the save and the printout: RowEnter
        /// fills it, bt_new_Click replaces it and bt_save_Click overwrites its fields.
        /// </summary>
        static CV_pacjent ret_pac = new CV_pacjent();

        /// <summary>
        /// Opened and closed explicitly only in bt_save_Click; ref_list's adapter uses it while it
        /// is closed, and DataAdapter.Fill opens and closes a closed connection by itself.
        /// </summary>
        MySqlConnection sc;

        /// <summary>
        /// Settings row from the caller; this code reads its "fullrow" value and hands the row on
        /// to cv_proc and form_doks.
        /// </summary>
        static DataRow rek_par1;
        /// <summary>
        /// Replaced by a new table on each ref_list call and bound as grid1's DataSource.
        /// </summary>
        private System.Data.DataTable tb_pac = new System.Data.DataTable();
        /// <summary>
        /// Kod of the row last entered, or 0 when that cell could not be converted.
        /// </summary>
        private int akt_pac = 0;
        /// <summary>
        /// Mirror of the last set_ro argument; tb_pes's background colour is chosen from it.
        /// </summary>
        private bool akt_ro = true;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gb_main;
        private SplitContainer spc_main;
        private DataGridView grid1;
        private SplitContainer spc_one;
        private GroupBox gb_one;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TextBox tb_tel;
        private Label label9;
        private TextBox tb_em;
        private Label label10;
        private TextBox tb_dur;
        private Label label18;
        private TextBox tb_pes;
        private Label label17;
        private TextBox tb_imie;
        private Label label11;
        private TextBox tb_kod;
        private Label label12;
        private Label label13;
        private TextBox tb_nazwisko;
        private Label label14;
        private TextBox tb_adres;
        private TextBox tb_kodp;
        private Label label15;
        private Label label16;
        private TextBox tb_miasto;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private RichTextBox rt_info;
        private Button bt_new;
        private Button bt_kor;
        private Button bt_save;
        private TextBox tb_seek;
        private CheckBox ch_P;
        private CheckBox ch_E;
        private CheckBox ch_S;
        private LinkLabel lb_RODO;
        private Label label30;
        private CheckBox ch_C;
        private CheckBox ch_B;
        private CheckBox ch_A;
        private Label label1;
        private CheckBox ch_T;
        private CheckBox ch_Z2;
        private CheckBox ch_Z1;
        private Button bt_doks;
        private TabPage tabPage4;
        private Label label23;
        private Label label22;
        private TextBox tb_em3;
        private Label label4;
        private TextBox tb_tel3;
        private Label label8;
        private TextBox tb_pes3;
        private Label label19;
        private TextBox tb_imie3;
        private Label label20;
        private Label label21;
        private TextBox tb_nazwisko3;
        private TextBox tb_em2;
        private Label label7;
        private TextBox tb_tel2;
        private Label label6;
        private TextBox tb_pes2;
        private Label label5;
        private TextBox tb_imie2;
        private Label label2;
        private Label label3;
        private TextBox tb_nazwisko2;
        private TabPage tabPage5;
        private TabControl tbc_inne;
        private TabPage tabPage6;
        private RichTextBox rt_lek;
        private TabPage tabPage7;
        private RichTextBox rt_ucz;
        private TabPage tabPage8;
        private RichTextBox rt_inne;

        /// <summary>
        /// css and css2 are the two connection strings, klc the first search text, aku the user and
        /// rkp the settings row.
        /// </summary>
        public form_pcj(string css, string css2, string klc, CV_user aku, DataRow rkp)
        {
            // The culture is cloned because CurrentCulture can be read-only. With the patterns
            // below, ToShortDateString yields year-month-day with dashes; RowEnter shows that text
            // in tb_dur and bt_save_Click sends it as data_ur. The change applies to the whole UI
            // thread, not only to this form.
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)
                                        System.Globalization.CultureInfo.CurrentCulture.Clone();
            ci.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            ci.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = ci;
            cs = css;
            cs_dod = css2;
            // The connection object is only created here; it is not opened.
            sc = new MySqlConnection(cs);
            rek_par1 = rkp;
            akt_user = aku;

            // Must run before tb_seek and grid1 are used below, because it creates every control
            // and wires the event handlers.
            InitializeComponent();

            // Tag gets the object ret_pac refers to at this moment, so code holding the form can
            // read the selected patient from it.
            this.Tag = ret_pac;

            // Setting the search text before ref_list makes the first load already filtered by
            // klc.
            tb_seek.Text = klc;

            ref_list();
        }

        private void ref_list()
        {
            string slk = tb_seek.Text.Trim();
            int kols = 0;
            try
            {
                // Text that is not an int throws here and leaves kols at 0, so only the LIKE
                // branch runs. That includes an 11-digit PESEL, which is larger than int's maximum
                // of 2147483647. Zero and negative numbers also skip the kod branch.
                kols = Convert.ToInt32(slk);
            }
            catch { }
            string zapytaj = "SELECT * FROM CV_PACJENT ";
            zapytaj += "WHERE kod>0 AND archiw<>'T' AND (";
            if (kols > 0)
            {
                // Szukanie po Kod pacjenta...
                zapytaj += "kod=" + kols.ToString() + " OR ";
                // Wyszukiwanie na poczatku PESEL'a...
                zapytaj += "pesel LIKE @slk_pocz ";
            }

            if (slk.Length > 0)
            {
                // The " OR " test shows whether the kod branch already opened the group, so a
                // joining OR is added only between the two branches.
                if (zapytaj.Contains(" OR "))
                {
                    zapytaj += " OR ";
                }

                zapytaj += "nazwisko LIKE @slk_dow OR ";
                zapytaj += "miasto LIKE @slk_dow OR ";
                zapytaj += "adres LIKE @slk_dow OR ";
                zapytaj += "pesel LIKE @slk_dow OR ";
                zapytaj += "email LIKE @slk_dow OR ";
                zapytaj += "komorka LIKE @slk_dow OR ";
                zapytaj += "nazwisko2 LIKE @slk_dow OR ";
                zapytaj += "pesel2 LIKE @slk_dow OR ";
                zapytaj += "komorka2 LIKE @slk_dow OR ";
                zapytaj += "email2 LIKE @slk_dow OR ";
                zapytaj += "nazwisko3 LIKE @slk_dow OR ";
                zapytaj += "pesel3 LIKE @slk_dow OR ";
                zapytaj += "komorka3 LIKE @slk_dow OR ";
                zapytaj += "email3 LIKE @slk_dow ";
            }

            // A non-empty search always puts an OR in the group, so the group is closed and the
            // non-empty surname filter is ANDed after it. With no search, that filter becomes the
            // group's only term, which keeps the parentheses balanced.
            if (zapytaj.Contains(" OR "))
            {
                zapytaj += ") AND nazwisko<>'' ";
            }
            else
            {
                zapytaj += "nazwisko<>'') ";
            }

            // A parameter is added only when its placeholder was written; each condition below
            // repeats the condition that wrote the placeholder.
            MySqlDataAdapter da = new MySqlDataAdapter(zapytaj, sc);
            if (kols > 0)
            {
                da.SelectCommand.Parameters.AddWithValue("@slk_pocz", slk + "%");
            }
            if (slk.Length > 0)
            {
                da.SelectCommand.Parameters.AddWithValue("@slk_dow", "%" + slk + "%");
            }
            // pelny_adres is added before Fill, so the table keeps it alongside the query's
            // columns; the loop below fills it.
            tb_pac = new System.Data.DataTable();
            tb_pac.Columns.Add("pelny_adres", typeof(string));
            da.Fill(tb_pac);
            for (int i = 0; i < tb_pac.Rows.Count; i++)
            {
                DataRow dr = tb_pac.Rows[i];
                // Joins postal code, city and street with single spaces; NULL parts print as empty
                // text and leave extra spaces.
                dr["pelny_adres"] = dr["kod_poczt"].ToString() + " "
                                  + dr["miasto"].ToString() + " "
                                  + dr["adres"].ToString();
            }

            grid1.Dock = DockStyle.Fill;
            // A settings value of "TAK" selects whole rows; any other value gives cell selection.
            grid1.SelectionMode = (rek_par1["fullrow"].ToString() == "TAK" ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect);
            grid1.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid1.RowTemplate.Height = 18;
            grid1.AllowUserToAddRows = false;
            grid1.ReadOnly = true;
            grid1.RowHeadersVisible = false;
            grid1.AllowUserToResizeRows = false;
            cv_proc.kolumny(grid1, tb_pac);
            grid1.DataSource = tb_pac;

            // Konfigurowanie wygladu DataGridView...
            grid1.AutoGenerateColumns = false;
            // Wszystkie inwisible...
            for (int i = 0; i < grid1.ColumnCount; i++)
            {
                // Every column is hidden first and the blocks below show only the listed ones.
                // Hidden columns such as inne, data_ur and ktr_id still keep their cell values for
                // RowEnter. Columns["name"] returns null for a name the query did not return, so
                // each block needs its column to exist.
                grid1.Columns[i].Visible = false;
            }

            // Jakie pola pokazac...
            grid1.Columns["kod"].DisplayIndex = 0;
            // Kod comes first and is right-aligned like the PESEL columns.
            grid1.Columns["kod"].HeaderText = "Kod";
            grid1.Columns["kod"].Width = 45;
            grid1.Columns["kod"].Visible = true;
            // align right
            grid1.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid1.Columns["pesel"].DisplayIndex = 1;
            grid1.Columns["pesel"].HeaderText = "PESEL";
            grid1.Columns["pesel"].Width = 80;
            grid1.Columns["pesel"].Visible = true;
            // align right
            grid1.Columns["pesel"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid1.Columns["imie"].DisplayIndex = 2;
            grid1.Columns["imie"].HeaderText = "Imię";
            grid1.Columns["imie"].Width = 100;
            grid1.Columns["imie"].Visible = true;

            grid1.Columns["nazwisko"].DisplayIndex = 3;
            grid1.Columns["nazwisko"].HeaderText = "Nazwisko";
            grid1.Columns["nazwisko"].Width = 200;
            grid1.Columns["nazwisko"].Visible = true;

            grid1.Columns["pelny_adres"].DisplayIndex = 4;
            grid1.Columns["pelny_adres"].HeaderText = "Dane adresowe";
            grid1.Columns["pelny_adres"].Width = 300;
            grid1.Columns["pelny_adres"].Visible = true;

            grid1.Columns["komorka"].DisplayIndex = 5;
            grid1.Columns["komorka"].HeaderText = "Telefon";
            grid1.Columns["komorka"].Width = 80;
            grid1.Columns["komorka"].Visible = true;

            grid1.Columns["email"].DisplayIndex = 6;
            grid1.Columns["email"].HeaderText = "Adres email";
            grid1.Columns["email"].Width = 150;
            grid1.Columns["email"].Visible = true;

            // The one-letter consent columns hold the T/N strings that RowEnter maps to checkbox
            // states.
            grid1.Columns["zgoda_A"].DisplayIndex = 10;
            grid1.Columns["zgoda_A"].HeaderText = "A";
            grid1.Columns["zgoda_A"].Width = 20;
            grid1.Columns["zgoda_A"].Visible = true;

            grid1.Columns["zgoda_B"].DisplayIndex = 11;
            grid1.Columns["zgoda_B"].HeaderText = "B";
            grid1.Columns["zgoda_B"].Width = 20;
            grid1.Columns["zgoda_B"].Visible = true;

            grid1.Columns["zgoda_C"].DisplayIndex = 12;
            grid1.Columns["zgoda_C"].HeaderText = "C";
            grid1.Columns["zgoda_C"].Width = 20;
            grid1.Columns["zgoda_C"].Visible = true;

            grid1.Columns["zgoda_T"].DisplayIndex = 13;
            grid1.Columns["zgoda_T"].HeaderText = "T";
            grid1.Columns["zgoda_T"].Width = 20;
            grid1.Columns["zgoda_T"].Visible = true;

            grid1.Columns["zgoda_S"].DisplayIndex = 14;
            grid1.Columns["zgoda_S"].HeaderText = "S";
            grid1.Columns["zgoda_S"].Width = 20;
            grid1.Columns["zgoda_S"].Visible = true;

            grid1.Columns["zgoda_E"].DisplayIndex = 15;
            grid1.Columns["zgoda_E"].HeaderText = "E";
            grid1.Columns["zgoda_E"].Width = 20;
            grid1.Columns["zgoda_E"].Visible = true;

            grid1.Columns["zgoda_P"].DisplayIndex = 16;
            grid1.Columns["zgoda_P"].HeaderText = "P";
            grid1.Columns["zgoda_P"].Width = 20;
            grid1.Columns["zgoda_P"].Visible = true;

            grid1.Columns["zgoda_Z1"].DisplayIndex = 17;
            grid1.Columns["zgoda_Z1"].HeaderText = "Z1";
            grid1.Columns["zgoda_Z1"].Width = 20;
            grid1.Columns["zgoda_Z1"].Visible = true;

            grid1.Columns["zgoda_Z2"].DisplayIndex = 18;
            grid1.Columns["zgoda_Z2"].HeaderText = "Z2";
            grid1.Columns["zgoda_Z2"].Width = 20;
            grid1.Columns["zgoda_Z2"].Visible = true;

            // Columns with suffix 2 belong to the first further person; the suffix 3 columns
            // further down belong to the second.
            grid1.Columns["pesel2"].DisplayIndex = 21;
            grid1.Columns["pesel2"].HeaderText = "PESEL_osoba";
            grid1.Columns["pesel2"].Width = 80;
            grid1.Columns["pesel2"].Visible = true;
            // align right
            grid1.Columns["pesel2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid1.Columns["imie2"].DisplayIndex = 22;
            grid1.Columns["imie2"].HeaderText = "Imię osoba";
            grid1.Columns["imie2"].Width = 100;
            grid1.Columns["imie2"].Visible = true;

            grid1.Columns["nazwisko2"].DisplayIndex = 23;
            grid1.Columns["nazwisko2"].HeaderText = "Nazwisko osoba";
            grid1.Columns["nazwisko2"].Width = 200;
            grid1.Columns["nazwisko2"].Visible = true;

            grid1.Columns["komorka2"].DisplayIndex = 25;
            grid1.Columns["komorka2"].HeaderText = "Telefon_osoba";
            grid1.Columns["komorka2"].Width = 80;
            grid1.Columns["komorka2"].Visible = true;

            grid1.Columns["email2"].DisplayIndex = 26;
            grid1.Columns["email2"].HeaderText = "Adres_email_osoba";
            grid1.Columns["email2"].Width = 100;
            grid1.Columns["email2"].Visible = true;

            grid1.Columns["pesel3"].DisplayIndex = 31;
            grid1.Columns["pesel3"].HeaderText = "PESEL_osoba";
            grid1.Columns["pesel3"].Width = 80;
            grid1.Columns["pesel3"].Visible = true;
            // align right
            grid1.Columns["pesel3"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            grid1.Columns["imie3"].DisplayIndex = 32;
            grid1.Columns["imie3"].HeaderText = "Imię osoba";
            grid1.Columns["imie3"].Width = 100;
            grid1.Columns["imie3"].Visible = true;

            grid1.Columns["nazwisko3"].DisplayIndex = 33;
            grid1.Columns["nazwisko3"].HeaderText = "Nazwisko osoba";
            grid1.Columns["nazwisko3"].Width = 200;
            grid1.Columns["nazwisko3"].Visible = true;

            grid1.Columns["komorka3"].DisplayIndex = 35;
            grid1.Columns["komorka3"].HeaderText = "Telefon_osoba";
            grid1.Columns["komorka3"].Width = 80;
            grid1.Columns["komorka3"].Visible = true;

            grid1.Columns["email3"].DisplayIndex = 36;
            grid1.Columns["email3"].HeaderText = "Adres_email_osoba";
            grid1.Columns["email3"].Width = 100;
            grid1.Columns["email3"].Visible = true;

            // leki, uczulenia and info are shown; inne stays hidden but RowEnter still reads it.
            grid1.Columns["leki"].DisplayIndex = 40;
            grid1.Columns["leki"].HeaderText = "Leki";
            grid1.Columns["leki"].Width = 150;
            grid1.Columns["leki"].Visible = true;

            grid1.Columns["uczulenia"].DisplayIndex = 41;
            grid1.Columns["uczulenia"].HeaderText = "Uczulenia";
            grid1.Columns["uczulenia"].Width = 150;
            grid1.Columns["uczulenia"].Visible = true;

            grid1.Columns["info"].DisplayIndex = 42;
            grid1.Columns["info"].HeaderText = "Uwagi";
            grid1.Columns["info"].Width = 150;
            grid1.Columns["info"].Visible = true;
        }

        /// <summary>
        /// Handles Esc (char 27) at form level, even while a child control has focus, because
        /// KeyPreview is on. An Esc with search text clears the text and reloads the full list; an
        /// Esc with an empty search box closes the form.
        /// </summary>
        private void form_pcj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                if (tb_seek.Text.Length == 0)
                {
                    Close();
                    return;
                }
                tb_seek.Text = "";
                ref_list();
            }
        }

        /// <summary>
        /// Switches every patient field between view and edit mode and records the mode in akt_ro.
        /// Only ro true touches the buttons (new and correct on, save off); callers passing false
        /// set the buttons themselves. tb_kod is unlocked here too, so the editing callers lock it
        /// again afterwards.
        /// </summary>
        private void set_ro(bool ro)
        {
            akt_ro = ro;
            // gb_one
            tb_kod.ReadOnly = ro;
            tb_imie.ReadOnly = ro;
            tb_nazwisko.ReadOnly = ro;
            tb_kodp.ReadOnly = ro;
            tb_miasto.ReadOnly = ro;
            tb_adres.ReadOnly = ro;
            tb_pes.ReadOnly = ro;
            tb_tel.ReadOnly = ro;
            tb_em.ReadOnly = ro;
            tb_dur.ReadOnly = ro;
            rt_info.ReadOnly = ro;
            // Checkboxes have no ReadOnly property, so view mode disables them instead.
            ch_A.Enabled = !ro;
            ch_B.Enabled = !ro;
            ch_C.Enabled = !ro;
            ch_T.Enabled = !ro;
            ch_S.Enabled = !ro;
            ch_E.Enabled = !ro;
            ch_P.Enabled = !ro;
            ch_Z1.Enabled = !ro;
            ch_Z2.Enabled = !ro;
            tb_imie2.ReadOnly = ro;
            tb_nazwisko2.ReadOnly = ro;
            tb_pes2.ReadOnly = ro;
            tb_tel2.ReadOnly = ro;
            tb_em2.ReadOnly = ro;
            tb_imie3.ReadOnly = ro;
            tb_nazwisko3.ReadOnly = ro;
            tb_pes3.ReadOnly = ro;
            tb_tel3.ReadOnly = ro;
            tb_em3.ReadOnly = ro;
            rt_lek.ReadOnly = ro;
            rt_ucz.ReadOnly = ro;
            rt_inne.ReadOnly = ro;

            if (ro)
            {
                bt_new.Enabled = true;
                bt_kor.Enabled = true;
                bt_save.Enabled = false;
            }

            // View mode gives the system control colour and edit mode gives white;
            // tb_pes_TextChanged uses the same rule and may paint the box red afterwards.
            System.Drawing.Color bb = (akt_ro ? System.Drawing.Color.FromKnownColor(KnownColor.Control) : System.Drawing.Color.White);
            tb_pes.BackColor = bb;

        }

        /// <summary>
        /// Runs when grid1's current row changes. It first returns to view mode, then copies each
        /// cell of the row into ret_pac and into the matching control, so ret_pac describes the
        /// stored row rather than any unsaved edits.
        /// </summary>
        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            set_ro(true);
            // Wskazanie wiersza-rekordu...
            DataGridView gd = (DataGridView)sender;
            int ri = e.RowIndex;
            // A negative index means no data row: correcting is disabled and ret_pac keeps its
            // previous contents.
            if (ri < 0)
            {
                bt_kor.Enabled = false;
                return;
            }
            DataGridViewRow riW = gd.Rows[ri];

            // id and kod fall back to 0 when the cell is NULL or not numeric; an id of 0 later
            // sends bt_save_Click down the INSERT path.
            ret_pac.id = 0;
            try
            {
                ret_pac.id = Convert.ToInt64(riW.Cells["ktr_id"].Value);
            }
            catch { }

            akt_pac = 0;
            try
            {
                akt_pac = Convert.ToInt32(riW.Cells["kod"].Value);
            }
            catch { }
            ret_pac.kod = akt_pac;
            tb_kod.Text = akt_pac.ToString();

            // Value.ToString() turns a database NULL (DBNull) into an empty string; a column
            // absent from the grid makes Cells throw instead.
            ret_pac.imie = riW.Cells["imie"].Value.ToString();
            tb_imie.Text = ret_pac.imie;

            ret_pac.nazwisko = riW.Cells["nazwisko"].Value.ToString();
            tb_nazwisko.Text = ret_pac.nazwisko;

            ret_pac.pesel = riW.Cells["pesel"].Value.ToString();
            tb_pes.Text = ret_pac.pesel;

            // The fixed fallback date is used when data_ur is NULL or cannot be converted, and
            // tb_dur then shows that date.
            ret_pac.data_ur = new DateTime(1410, 07, 15);
            try
            {
                ret_pac.data_ur = Convert.ToDateTime(riW.Cells["data_ur"].Value);
            }
            catch { }
            tb_dur.Text = ret_pac.data_ur.ToShortDateString();

            ret_pac.komorka = riW.Cells["komorka"].Value.ToString();
            tb_tel.Text = ret_pac.komorka;

            ret_pac.email = riW.Cells["email"].Value.ToString();
            tb_em.Text = ret_pac.email;

            ret_pac.kod_poczt = riW.Cells["kod_poczt"].Value.ToString();
            tb_kodp.Text = ret_pac.kod_poczt;

            ret_pac.miasto = riW.Cells["miasto"].Value.ToString();
            tb_miasto.Text = ret_pac.miasto;

            ret_pac.adres = riW.Cells["adres"].Value.ToString();
            tb_adres.Text = ret_pac.adres;

            // The same mapping is used for all nine consents: "T" checks the box, "N" clears it,
            // and anything else, including an empty string, makes it indeterminate. bt_save_Click
            // and lb_RODO_LinkClicked apply the reverse mapping, so a stored empty string comes
            // back as indeterminate.
            ret_pac.zgoda_A = riW.Cells["zgoda_A"].Value.ToString();
            ch_A.CheckState = ( ret_pac.zgoda_A == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_A == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_B = riW.Cells["zgoda_B"].Value.ToString();
            ch_B.CheckState = (ret_pac.zgoda_B == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_B == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_C = riW.Cells["zgoda_C"].Value.ToString();
            ch_C.CheckState = (ret_pac.zgoda_C == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_C == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_T = riW.Cells["zgoda_T"].Value.ToString();
            ch_T.CheckState = (ret_pac.zgoda_T == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_T == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_S = riW.Cells["zgoda_S"].Value.ToString();
            ch_S.CheckState = (ret_pac.zgoda_S == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_S == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_E = riW.Cells["zgoda_E"].Value.ToString();
            ch_E.CheckState = (ret_pac.zgoda_E == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_E == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_P = riW.Cells["zgoda_P"].Value.ToString();
            ch_P.CheckState = (ret_pac.zgoda_P == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_P == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_Z1 = riW.Cells["zgoda_Z1"].Value.ToString();
            ch_Z1.CheckState = (ret_pac.zgoda_Z1 == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_Z1 == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            ret_pac.zgoda_Z2 = riW.Cells["zgoda_Z2"].Value.ToString();
            ch_Z2.CheckState = (ret_pac.zgoda_Z2 == "T" ? System.Windows.Forms.CheckState.Checked : (ret_pac.zgoda_Z2 == "N" ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Indeterminate) );

            // Both further persons (suffix 2 and 3) load the same way as the patient's own name,
            // PESEL, phone and email.
            ret_pac.imie2 = riW.Cells["imie2"].Value.ToString();
            tb_imie2.Text = ret_pac.imie2;

            ret_pac.nazwisko2 = riW.Cells["nazwisko2"].Value.ToString();
            tb_nazwisko2.Text = ret_pac.nazwisko2;

            ret_pac.pesel2 = riW.Cells["pesel2"].Value.ToString();
            tb_pes2.Text = ret_pac.pesel2;

            ret_pac.komorka2 = riW.Cells["komorka2"].Value.ToString();
            tb_tel2.Text = ret_pac.komorka2;

            ret_pac.email2 = riW.Cells["email2"].Value.ToString();
            tb_em2.Text = ret_pac.email2;


            ret_pac.imie3 = riW.Cells["imie3"].Value.ToString();
            tb_imie3.Text = ret_pac.imie3;

            ret_pac.nazwisko3 = riW.Cells["nazwisko3"].Value.ToString();
            tb_nazwisko3.Text = ret_pac.nazwisko3;

            ret_pac.pesel3 = riW.Cells["pesel3"].Value.ToString();
            tb_pes3.Text = ret_pac.pesel3;

            ret_pac.komorka3 = riW.Cells["komorka3"].Value.ToString();
            tb_tel3.Text = ret_pac.komorka3;

            ret_pac.email3 = riW.Cells["email3"].Value.ToString();
            tb_em3.Text = ret_pac.email3;

            ret_pac.leki = riW.Cells["leki"].Value.ToString();
            rt_lek.Text = ret_pac.leki;

            ret_pac.uczulenia = riW.Cells["uczulenia"].Value.ToString();
            rt_ucz.Text = ret_pac.uczulenia;

            // inne is hidden in the grid, but its cell still holds the value.
            ret_pac.inne = riW.Cells["inne"].Value.ToString();
            rt_inne.Text = ret_pac.inne;

            ret_pac.info = riW.Cells["info"].Value.ToString();
            rt_info.Text = ret_pac.info;
        }

        /// <summary>
        /// Clears every field for a new patient and enters edit mode. tb_kod shows a dash marker
        /// and stays read-only, because the code is assigned only when the record is saved.
        /// </summary>
        private void bt_new_Click(object sender, EventArgs e)
        {
            set_ro( false );
            tb_kod.Text = "---";
            tb_kod.ReadOnly = true;
            tb_imie.Text = "";
            tb_nazwisko.Text = "";
            tb_kodp.Text = "";
            tb_miasto.Text = "";
            tb_adres.Text = "";
            tb_pes.Text = "";
            tb_tel.Text = "";
            tb_em.Text = "";
            tb_dur.Text = "";
            rt_info.Text = "";
            tb_imie2.Text = "";
            tb_nazwisko2.Text = "";
            tb_pes2.Text = "";
            tb_tel2.Text = "";
            tb_em2.Text = "";
            tb_imie3.Text = "";
            tb_nazwisko3.Text = "";
            tb_pes3.Text = "";
            tb_tel3.Text = "";
            tb_em3.Text = "";
            rt_lek.Text = "";
            rt_ucz.Text = "";
            rt_inne.Text = "";
            // zgody nowego pacjenta jeszcze nie pytane
            foreach (CheckBox chz in new CheckBox[] { ch_A, ch_B, ch_C, ch_T, ch_S, ch_E, ch_P, ch_Z1, ch_Z2 }) { chz.CheckState = CheckState.Indeterminate; }

            bt_new.Enabled = false;
            bt_kor.Enabled = false;
            bt_save.Enabled = true;

            // Reset rekordu dla nowego pacjenta...
            ret_pac = new CV_pacjent();
        }

        /// <summary>
        /// Enters edit mode for the row last entered. ret_pac keeps that row's id, so the next save
        /// takes the UPDATE path. tb_kod is locked again after set_ro(false) unlocked it.
        /// </summary>
        private void bt_kor_Click(object sender, EventArgs e)
        {
            set_ro(false);
            tb_kod.ReadOnly = true;
            bt_new.Enabled = false;
            bt_kor.Enabled = false;
            bt_save.Enabled = true;
        }

        /// <summary>
        /// Copies the edit controls into ret_pac and the parameter table, then opens sc. It either
        /// updates the row whose ktr_id equals ret_pac.id or inserts a new row with the next free
        /// kod. Finally it reloads the list, searched by the saved PESEL.
        /// </summary>
        private void bt_save_Click(object sender, EventArgs e)
        {
            string slk = "";
            MySqlCommand scm;
            string xim = tb_imie.Text;
            string xna = tb_nazwisko.Text;
            string xkp = tb_kodp.Text;
            string xmi = tb_miasto.Text;
            string xad = tb_adres.Text;
            string xdu = tb_dur.Text;
            // Birth-date text that does not parse falls back to the fixed date, and that date is
            // then saved. Parsing uses the thread culture set in the constructor.
            DateTime dta = new DateTime(1410, 07, 15);
            try
            {
                dta = Convert.ToDateTime(xdu);
            }
            catch { }
            string xpe = tb_pes.Text;
            string xte = tb_tel.Text;
            string xem = tb_em.Text;
            string xim2 = tb_imie2.Text;
            string xna2 = tb_nazwisko2.Text;
            string xpe2 = tb_pes2.Text;
            string xte2 = tb_tel2.Text;
            string xem2 = tb_em2.Text;
            string xim3 = tb_imie3.Text;
            string xna3 = tb_nazwisko3.Text;
            string xpe3 = tb_pes3.Text;
            string xte3 = tb_tel3.Text;
            string xem3 = tb_em3.Text;

            string xinfo = rt_info.Text;

            // ret_pac receives trimmed text with quotes turned into backticks and backslashes into
            // slashes. The parameter table below takes the untrimmed box text for the personal
            // fields and uses ret_pac's values only for leki, uczulenia and inne.
            ret_pac.pesel   = tb_pes.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.imie    = tb_imie.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.nazwisko    = tb_nazwisko.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.komorka = tb_tel.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.email   = tb_em.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.kod_poczt   = tb_kodp.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.miasto  = tb_miasto.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.adres   = tb_adres.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.data_ur = dta;
            ret_pac.info    = rt_info.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.pesel2  = tb_pes2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.imie2   = tb_imie2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.nazwisko2  = tb_nazwisko2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.komorka2 = tb_tel2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.email2   = tb_em2.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.pesel3  = tb_pes3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.imie3   = tb_imie3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.nazwisko3  = tb_nazwisko3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.komorka3 = tb_tel3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            ret_pac.email3   = tb_em3.Text.Trim().Replace("'", "`").Replace("\\", "/");
            // Reverse of the RowEnter mapping: checked gives "T", unchecked gives "N" and
            // indeterminate gives an empty string.
            string wszt_a = (ch_A.CheckState == CheckState.Checked ? "T" : ch_A.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_A = wszt_a;
            string wszt_b = (ch_B.CheckState == CheckState.Checked ? "T" : ch_B.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_B = wszt_b;
            string wszt_c = (ch_C.CheckState == CheckState.Checked ? "T" : ch_C.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_C = wszt_c;
            string wszt_t = (ch_T.CheckState == CheckState.Checked ? "T" : ch_T.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_T = wszt_t;
            string wszt_s = (ch_S.CheckState == CheckState.Checked ? "T" : ch_S.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_S = wszt_s;
            string wszt_e = (ch_E.CheckState == CheckState.Checked ? "T" : ch_E.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_E = wszt_e;
            string wszt_p = (ch_P.CheckState == CheckState.Checked ? "T" : ch_P.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_P = wszt_p;
            string wszt_z1 = (ch_Z1.CheckState == CheckState.Checked ? "T" : ch_Z1.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_Z1 = wszt_z1;
            string wszt_z2 = (ch_Z2.CheckState == CheckState.Checked ? "T" : ch_Z2.CheckState == CheckState.Unchecked ? "N" : "");
            ret_pac.zgoda_Z2 = wszt_z2;
            ret_pac.leki   = rt_lek.Text.Trim().Replace("'", "`").Replace("\\", "/");
            string wszt_leki = ret_pac.leki;
            ret_pac.uczulenia   = rt_ucz.Text.Trim().Replace("'", "`").Replace("\\", "/");
            string wszt_ucz  = ret_pac.uczulenia;
            ret_pac.inne   = rt_inne.Text.Trim().Replace("'", "`").Replace("\\", "/");
            string wszt_inne = ret_pac.inne;

            // Wartosci pol dla UPDATE / INSERT...
            string[,] parametry = new string[,]
            {
                { "@imie", xim }, { "@nazwisko", xna }, { "@pesel", xpe },
                { "@kod_poczt", xkp }, { "@miasto", xmi }, { "@adres", xad },
                { "@data_ur", dta.ToShortDateString() },
                { "@komorka", xte }, { "@email", xem },
                { "@zgoda_A", wszt_a }, { "@zgoda_B", wszt_b }, { "@zgoda_C", wszt_c },
                { "@zgoda_T", wszt_t }, { "@zgoda_S", wszt_s }, { "@zgoda_E", wszt_e },
                { "@zgoda_P", wszt_p }, { "@zgoda_Z1", wszt_z1 }, { "@zgoda_Z2", wszt_z2 },
                { "@imie2", xim2 }, { "@nazwisko2", xna2 }, { "@pesel2", xpe2 }, { "@komorka2", xte2 }, { "@email2", xem2 },
                { "@imie3", xim3 }, { "@nazwisko3", xna3 }, { "@pesel3", xpe3 }, { "@komorka3", xte3 }, { "@email3", xem3 },
                { "@leki", wszt_leki }, { "@uczulenia", wszt_ucz }, { "@inne", wszt_inne }, { "@info", xinfo }
            };

            // A failed Open is swallowed. The State check below then skips all writes, but
            // sc.Close and the list reload still run.
            try
            {
                sc.Open();
            }
            catch { }
            if (sc.State == ConnectionState.Open)
            {
                long akt_id_pac = 0;

                // PESEL istniejacy ?
                if (xpe.Length > 0)
                {
                    // A non-empty PESEL is looked up first. With no matching row, ExecuteScalar
                    // returns null and Convert.ToInt64 turns it into 0; with matches it returns
                    // the first row's ktr_id.
                    slk = "SELECT ktr_id FROM CV_PACJENT WHERE pesel=@pesel ";
                    scm = new MySqlCommand(slk, sc);
                    scm.Parameters.AddWithValue("@pesel", xpe);
                    akt_id_pac = Convert.ToInt64( scm.ExecuteScalar() );
                    // When an existing patient's PESEL belongs to another row, a message is shown.
                    // akt_id_pac then differs from ret_pac.id, so neither branch below runs and
                    // nothing is written.
                    if (ret_pac.id > 0 && akt_id_pac > 0 && akt_id_pac != ret_pac.id)
                    {
                        MessageBox.Show("Taki PESEL (" + xpe + ") ma już inny pacjent...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                // UPDATE runs for an existing record whose PESEL is unused or belongs to the same
                // row. Example: ret_pac.id 42 with the PESEL found on row 42 updates; found on row
                // 7, nothing is written; an empty PESEL leaves akt_id_pac at 0 and updates.
                if (ret_pac.id > 0 && (akt_id_pac == 0 || akt_id_pac == ret_pac.id))
                {
                    // UPDATE
                    slk = "UPDATE CV_PACJENT SET ";
                    slk += "imie=@imie, ";
                    slk += "nazwisko=@nazwisko, ";
                    slk += "pesel=@pesel, ";
                    slk += "kod_poczt=@kod_poczt, ";
                    slk += "miasto=@miasto, ";
                    slk += "adres=@adres, ";
                    slk += "komorka=@komorka, ";
                    slk += "email=@email, ";
                    slk += "zgoda_T=@zgoda_T, ";
                    slk += "zgoda_S=@zgoda_S, ";
                    slk += "zgoda_E=@zgoda_E, ";
                    slk += "zgoda_P=@zgoda_P, ";
                    slk += "zgoda_A=@zgoda_A, ";
                    slk += "zgoda_B=@zgoda_B, ";
                    slk += "zgoda_C=@zgoda_C, ";
                    slk += "zgoda_Z1=@zgoda_Z1, ";
                    slk += "zgoda_Z2=@zgoda_Z2, ";
                    slk += "data_ur=@data_ur, ";
                    slk += "imie2=@imie2, ";
                    slk += "nazwisko2=@nazwisko2, ";
                    slk += "pesel2=@pesel2, ";
                    slk += "komorka2=@komorka2, ";
                    slk += "email2=@email2, ";
                    slk += "imie3=@imie3, ";
                    slk += "nazwisko3=@nazwisko3, ";
                    slk += "pesel3=@pesel3, ";
                    slk += "komorka3=@komorka3, ";
                    slk += "email3=@email3, ";
                    slk += "leki=@leki, ";
                    slk += "uczulenia=@uczulenia, ";
                    slk += "inne=@inne, ";
                    slk += "info=@info ";
                    // ktr_id is a long, so concatenating it adds only digits; every other value
                    // goes through parameters.
                    slk += "WHERE ktr_id=" + ret_pac.id.ToString();
                    scm = new MySqlCommand(slk, sc);
                    // All 32 entries of the parameter table are added, and each one matches a
                    // placeholder in the statement; the INSERT loop below does the same.
                    for (int i = 0; i < parametry.GetLength(0); i++)
                    {
                        scm.Parameters.AddWithValue(parametry[i, 0], parametry[i, 1]);
                    }
                    try
                    {
                        scm.ExecuteNonQuery();
                    }
                    catch
                    {   // Dla celow testowych !!!
                        // When the statement throws, the SQL text is shown instead of the
                        // exception, and the method goes on to Close and the reload.
                        MessageBox.Show(slk);
                    }
                }
                else
                if (ret_pac.id == 0)
                {
                    // INSERT
                    // Najpierw pobranie wolnego numeru Kodu pacjenta...
                    slk = "SELECT MAX(kod) + 1 AS wolny FROM CV_PACJENT ";
                    scm = new MySqlCommand(slk, sc);
                    // Stays -1 when the query throws, which leads to the retry message below.
                    // Example: a highest kod of 57 gives 58.
                    int wolny_kod = -1;
                    try
                    {
                        // On an empty table MAX gives NULL and the sum is NULL; the first patient
                        // then gets kod 1.
                        object wk = scm.ExecuteScalar();
                        wolny_kod = (wk is DBNull) ? 1 : Convert.ToInt32(wk);
                    }
                    catch { }

                    if (wolny_kod > 0)
                    {
                        // Teraz mozna dodac pacjenta...
                        slk = "INSERT INTO CV_PACJENT (kod, imie, nazwisko, pesel, ";
                        slk += "kod_poczt, miasto, adres, data_ur, komorka, email, ";
                        slk += "zgoda_A, zgoda_B, zgoda_C, zgoda_T, zgoda_S, zgoda_E, zgoda_P, zgoda_Z1, zgoda_Z2, ";
                        slk += "imie2, nazwisko2, pesel2, komorka2, email2, ";
                        slk += "imie3, nazwisko3, pesel3, komorka3, email3, ";
                        slk += "leki, uczulenia, inne, info)";
                        slk += "VALUES ";
                        // The new kod is concatenated as an int; all other values come from the
                        // shared parameters.
                        slk += "(" + wolny_kod.ToString() + ", @imie, @nazwisko, @pesel, ";
                        slk += "@kod_poczt, @miasto, @adres, @data_ur, ";
                        slk += "@komorka, @email, ";
                        slk += "@zgoda_A, @zgoda_B, @zgoda_C, @zgoda_T, @zgoda_S, @zgoda_E, @zgoda_P, @zgoda_Z1, @zgoda_Z2, ";
                        slk += "@imie2, @nazwisko2, @pesel2, @komorka2, @email2, ";
                        slk += "@imie3, @nazwisko3, @pesel3, @komorka3, @email3, ";
                        slk += "@leki, @uczulenia, @inne, @info)";

                        scm = new MySqlCommand(slk, sc);
                        for (int i = 0; i < parametry.GetLength(0); i++)
                        {
                            scm.Parameters.AddWithValue(parametry[i, 0], parametry[i, 1]);
                        }
                        try
                        {
                            scm.ExecuteNonQuery();
                        }
                        catch
                        {   // Dla celow testowych !!!
                            MessageBox.Show(slk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Problem z zapisem, spróbuj ponownie...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            // Runs whether or not Open succeeded.
            sc.Close();

            // Searching by the saved PESEL brings up the saved row. An 11-digit PESEL matches
            // through the LIKE clauses, because it overflows int in ref_list; an empty PESEL lists
            // everyone. When the reload enters a row, RowEnter puts the form back into view mode.
            tb_seek.Text = xpe;

            ref_list();
        }

        /// <summary>
        /// Recolours the PESEL box on every change: red when cv_proc.ok_pesel returns false,
        /// otherwise the view or edit background taken from akt_ro. Setting tb_pes.Text in RowEnter
        /// and bt_new_Click fires this handler too.
        /// </summary>
        private void tb_pes_TextChanged(object sender, EventArgs e)
        {
            System.Drawing.Color bb = (akt_ro ? System.Drawing.Color.FromKnownColor(KnownColor.Control) : System.Drawing.Color.White);
            tb_pes.BackColor = (cv_proc.ok_pesel(tb_pes.Text) ? bb : Color.Red);
        }

        private void lb_RODO_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The print uses the boxes as they are on screen, which may differ from what is saved.
            // Checked gives 'T', unchecked 'N' and indeterminate an empty string, as in the save.
            ret_pac.zgoda_A = (ch_A.CheckState == CheckState.Checked ? "T" : (ch_A.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_B = (ch_B.CheckState == CheckState.Checked ? "T" : (ch_B.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_C = (ch_C.CheckState == CheckState.Checked ? "T" : (ch_C.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_Z1 = (ch_Z1.CheckState == CheckState.Checked ? "T" : (ch_Z1.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_Z2 = (ch_Z2.CheckState == CheckState.Checked ? "T" : (ch_Z2.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_T = (ch_T.CheckState == CheckState.Checked ? "T" : (ch_T.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_S = (ch_S.CheckState == CheckState.Checked ? "T" : (ch_S.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_E = (ch_E.CheckState == CheckState.Checked ? "T" : (ch_E.CheckState == CheckState.Unchecked ? "N" : ""));
            ret_pac.zgoda_P = (ch_P.CheckState == CheckState.Checked ? "T" : (ch_P.CheckState == CheckState.Unchecked ? "N" : ""));

            // Apart from the flags above, ret_pac holds what RowEnter or the last save put there,
            // so edited but unsaved text fields are not in the record passed here.
            cv_proc.dr_zgoda(cs, rek_par1, akt_user, ret_pac);
        }

        /// <summary>
        /// Opens the documents dialog modally, owned by this form, for the current patient. It
        /// passes the kind string "PACJ" and a CV_user built from ret_pac's kod, names and id; the
        /// id is narrowed from long to int.
        /// </summary>
        private void bt_doks_Click( object sender, EventArgs e ) {
            CV_user dks_user = new CV_user();
            dks_user.kod = ret_pac.kod;
            dks_user.nazwisko = ret_pac.nazwisko;
            dks_user.imie = ret_pac.imie;
            dks_user.id = (int)ret_pac.id;
            form_doks dks = new form_doks("PACJ", dks_user, cs, cs_dod, rek_par1, akt_user);
            dks.ShowDialog(this);
        }

        /// <summary>
        /// Standard designer disposal: components are disposed only on explicit disposal, then the
        /// base form disposes its controls.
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
        /// Creates and lays out all controls and wires the handlers: grid1.RowEnter,
        /// tb_pes.TextChanged, lb_RODO.LinkClicked, the four button Click events and the form's
        /// KeyPress, with KeyPreview on so that Esc reaches the form. The consent boxes start
        /// disabled and bt_save starts enabled; set_ro later changes both. MaxLength caps input,
        /// for example 11 characters for each PESEL box and 6 for the postal code.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_main = new GroupBox();
            this.spc_main = new SplitContainer();
            this.grid1 = new DataGridView();
            this.spc_one = new SplitContainer();
            this.gb_one = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tb_tel = new TextBox();
            this.label9 = new Label();
            this.tb_em = new TextBox();
            this.label10 = new Label();
            this.tb_dur = new TextBox();
            this.label18 = new Label();
            this.tb_pes = new TextBox();
            this.label17 = new Label();
            this.tb_imie = new TextBox();
            this.label11 = new Label();
            this.tb_kod = new TextBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.tb_nazwisko = new TextBox();
            this.label14 = new Label();
            this.tb_adres = new TextBox();
            this.tb_kodp = new TextBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.tb_miasto = new TextBox();
            this.tabPage2 = new TabPage();
            this.ch_Z2 = new CheckBox();
            this.ch_Z1 = new CheckBox();
            this.ch_P = new CheckBox();
            this.ch_E = new CheckBox();
            this.ch_S = new CheckBox();
            this.lb_RODO = new LinkLabel();
            this.label30 = new Label();
            this.ch_C = new CheckBox();
            this.ch_B = new CheckBox();
            this.ch_A = new CheckBox();
            this.label1 = new Label();
            this.ch_T = new CheckBox();
            this.tabPage3 = new TabPage();
            this.tabPage4 = new TabPage();
            this.label23 = new Label();
            this.label22 = new Label();
            this.tb_em3 = new TextBox();
            this.label4 = new Label();
            this.tb_tel3 = new TextBox();
            this.label8 = new Label();
            this.tb_pes3 = new TextBox();
            this.label19 = new Label();
            this.tb_imie3 = new TextBox();
            this.label20 = new Label();
            this.label21 = new Label();
            this.tb_nazwisko3 = new TextBox();
            this.tb_em2 = new TextBox();
            this.label7 = new Label();
            this.tb_tel2 = new TextBox();
            this.label6 = new Label();
            this.tb_pes2 = new TextBox();
            this.label5 = new Label();
            this.tb_imie2 = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.tb_nazwisko2 = new TextBox();
            this.rt_info = new RichTextBox();
            this.bt_new = new Button();
            this.bt_kor = new Button();
            this.bt_save = new Button();
            this.tb_seek = new TextBox();
            this.bt_doks = new Button();
            this.tabPage5 = new TabPage();
            this.tbc_inne = new TabControl();
            this.tabPage6 = new TabPage();
            this.tabPage7 = new TabPage();
            this.tabPage8 = new TabPage();
            this.rt_lek = new RichTextBox();
            this.rt_ucz = new RichTextBox();
            this.rt_inne = new RichTextBox();
            this.gb_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).BeginInit();
            this.spc_main.Panel1.SuspendLayout();
            this.spc_main.Panel2.SuspendLayout();
            this.spc_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spc_one)).BeginInit();
            this.spc_one.Panel1.SuspendLayout();
            this.spc_one.Panel2.SuspendLayout();
            this.spc_one.SuspendLayout();
            this.gb_one.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tbc_inne.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.SuspendLayout();
            // gb_main
            this.gb_main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gb_main.Controls.Add(this.spc_main);
            this.gb_main.Location = new Point(12, 12);
            this.gb_main.Name = "gb_main";
            this.gb_main.Size = new Size(861, 514);
            this.gb_main.TabIndex = 0;
            this.gb_main.TabStop = false;
            this.gb_main.Text = "PACJENCI";
            // spc_main
            this.spc_main.Dock = DockStyle.Fill;
            this.spc_main.FixedPanel = FixedPanel.Panel2;
            this.spc_main.Location = new Point(3, 16);
            this.spc_main.Name = "spc_main";
            this.spc_main.Orientation = Orientation.Horizontal;
            this.spc_main.Panel1.Controls.Add(this.grid1);
            this.spc_main.Panel2.Controls.Add(this.spc_one);
            this.spc_main.Size = new Size(855, 495);
            this.spc_main.SplitterDistance = 288;
            this.spc_main.TabIndex = 0;
            // grid1
            this.grid1.BackgroundColor = SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Dock = DockStyle.Fill;
            this.grid1.Location = new Point(0, 0);
            this.grid1.Name = "grid1";
            this.grid1.Size = new Size(855, 288);
            this.grid1.TabIndex = 0;
            this.grid1.RowEnter += new DataGridViewCellEventHandler(this.grid1_RowEnter);
            // spc_one
            this.spc_one.Dock = DockStyle.Fill;
            this.spc_one.FixedPanel = FixedPanel.Panel1;
            this.spc_one.Location = new Point(0, 0);
            this.spc_one.Name = "spc_one";
            this.spc_one.Panel1.Controls.Add(this.gb_one);
            this.spc_one.Panel2.Controls.Add(this.rt_info);
            this.spc_one.Size = new Size(855, 203);
            this.spc_one.SplitterDistance = 423;
            this.spc_one.TabIndex = 0;
            // gb_one
            this.gb_one.Controls.Add(this.tabControl1);
            this.gb_one.Dock = DockStyle.Fill;
            this.gb_one.Location = new Point(0, 0);
            this.gb_one.Name = "gb_one";
            this.gb_one.Size = new Size(423, 203);
            this.gb_one.TabIndex = 0;
            this.gb_one.TabStop = false;
            this.gb_one.Text = "Dane pacjenta";
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(3, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(417, 184);
            this.tabControl1.TabIndex = 0;
            // tabPage1
            this.tabPage1.Controls.Add(this.tb_tel);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.tb_em);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.tb_dur);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.tb_pes);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.tb_imie);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.tb_kod);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.tb_nazwisko);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.tb_adres);
            this.tabPage1.Controls.Add(this.tb_kodp);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.tb_miasto);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(409, 158);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Dane podstawowe";
            this.tabPage1.UseVisualStyleBackColor = true;
            // tb_tel
            this.tb_tel.Location = new Point(251, 102);
            this.tb_tel.MaxLength = 20;
            this.tb_tel.Name = "tb_tel";
            this.tb_tel.Size = new Size(149, 20);
            this.tb_tel.TabIndex = 8;
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(207, 105);
            this.label9.Name = "label9";
            this.label9.Size = new Size(43, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Telefon";
            // tb_em
            this.tb_em.Location = new Point(251, 128);
            this.tb_em.MaxLength = 64;
            this.tb_em.Name = "tb_em";
            this.tb_em.Size = new Size(149, 20);
            this.tb_em.TabIndex = 9;
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new Point(207, 131);
            this.label10.Name = "label10";
            this.label10.Size = new Size(32, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Email";
            // tb_dur
            this.tb_dur.Location = new Point(74, 102);
            this.tb_dur.MaxLength = 10;
            this.tb_dur.Name = "tb_dur";
            this.tb_dur.Size = new Size(127, 20);
            this.tb_dur.TabIndex = 6;
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new Point(6, 105);
            this.label18.Name = "label18";
            this.label18.Size = new Size(62, 13);
            this.label18.TabIndex = 26;
            this.label18.Text = "Data urodz.";
            // tb_pes
            this.tb_pes.Location = new Point(74, 128);
            this.tb_pes.MaxLength = 11;
            this.tb_pes.Name = "tb_pes";
            this.tb_pes.Size = new Size(127, 20);
            this.tb_pes.TabIndex = 7;
            this.tb_pes.TextChanged += new EventHandler(this.tb_pes_TextChanged);
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new Point(27, 131);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "PESEL";
            // tb_imie
            this.tb_imie.Location = new Point(134, 6);
            this.tb_imie.MaxLength = 60;
            this.tb_imie.Name = "tb_imie";
            this.tb_imie.Size = new Size(266, 20);
            this.tb_imie.TabIndex = 1;
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(6, 9);
            this.label11.Name = "label11";
            this.label11.Size = new Size(26, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Kod";
            // tb_kod
            this.tb_kod.Location = new Point(44, 6);
            this.tb_kod.Name = "tb_kod";
            this.tb_kod.Size = new Size(52, 20);
            this.tb_kod.TabIndex = 0;
            this.tb_kod.TextAlign = HorizontalAlignment.Right;
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new Point(102, 9);
            this.label12.Name = "label12";
            this.label12.Size = new Size(26, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Imię";
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new Point(75, 32);
            this.label13.Name = "label13";
            this.label13.Size = new Size(53, 13);
            this.label13.TabIndex = 16;
            this.label13.Text = "Nazwisko";
            // tb_nazwisko
            this.tb_nazwisko.Location = new Point(134, 29);
            this.tb_nazwisko.MaxLength = 60;
            this.tb_nazwisko.Name = "tb_nazwisko";
            this.tb_nazwisko.Size = new Size(266, 20);
            this.tb_nazwisko.TabIndex = 2;
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new Point(54, 55);
            this.label14.Name = "label14";
            this.label14.Size = new Size(74, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Kod pocztowy";
            // tb_adres
            this.tb_adres.Location = new Point(134, 75);
            this.tb_adres.MaxLength = 60;
            this.tb_adres.Name = "tb_adres";
            this.tb_adres.Size = new Size(266, 20);
            this.tb_adres.TabIndex = 5;
            // tb_kodp
            this.tb_kodp.Location = new Point(134, 52);
            this.tb_kodp.MaxLength = 6;
            this.tb_kodp.Name = "tb_kodp";
            this.tb_kodp.Size = new Size(67, 20);
            this.tb_kodp.TabIndex = 3;
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new Point(94, 78);
            this.label15.Name = "label15";
            this.label15.Size = new Size(34, 13);
            this.label15.TabIndex = 22;
            this.label15.Text = "Adres";
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new Point(207, 55);
            this.label16.Name = "label16";
            this.label16.Size = new Size(38, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Miasto";
            // tb_miasto
            this.tb_miasto.Location = new Point(251, 52);
            this.tb_miasto.MaxLength = 60;
            this.tb_miasto.Name = "tb_miasto";
            this.tb_miasto.Size = new Size(149, 20);
            this.tb_miasto.TabIndex = 4;
            // tabPage2
            this.tabPage2.Controls.Add(this.ch_Z2);
            this.tabPage2.Controls.Add(this.ch_Z1);
            this.tabPage2.Controls.Add(this.ch_P);
            this.tabPage2.Controls.Add(this.ch_E);
            this.tabPage2.Controls.Add(this.ch_S);
            this.tabPage2.Controls.Add(this.lb_RODO);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.ch_C);
            this.tabPage2.Controls.Add(this.ch_B);
            this.tabPage2.Controls.Add(this.ch_A);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.ch_T);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(409, 158);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Zgody RODO";
            this.tabPage2.UseVisualStyleBackColor = true;
            // ch_Z2
            this.ch_Z2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_Z2.AutoSize = true;
            this.ch_Z2.Enabled = false;
            this.ch_Z2.Location = new Point(63, 68);
            this.ch_Z2.Name = "ch_Z2";
            this.ch_Z2.Size = new Size(120, 17);
            this.ch_Z2.TabIndex = 253;
            this.ch_Z2.Text = "wykorzystanie zdjęć";
            this.ch_Z2.UseVisualStyleBackColor = true;
            // ch_Z1
            this.ch_Z1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_Z1.AutoSize = true;
            this.ch_Z1.Enabled = false;
            this.ch_Z1.Location = new Point(63, 52);
            this.ch_Z1.Name = "ch_Z1";
            this.ch_Z1.Size = new Size(118, 17);
            this.ch_Z1.TabIndex = 252;
            this.ch_Z1.Text = "wykonywanie zdjęć";
            this.ch_Z1.UseVisualStyleBackColor = true;
            // ch_P
            this.ch_P.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_P.AutoSize = true;
            this.ch_P.Enabled = false;
            this.ch_P.Location = new Point(328, 68);
            this.ch_P.Name = "ch_P";
            this.ch_P.Size = new Size(59, 17);
            this.ch_P.TabIndex = 240;
            this.ch_P.Text = "Poczta";
            this.ch_P.UseVisualStyleBackColor = true;
            // ch_E
            this.ch_E.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_E.AutoSize = true;
            this.ch_E.Enabled = false;
            this.ch_E.Location = new Point(328, 36);
            this.ch_E.Name = "ch_E";
            this.ch_E.Size = new Size(51, 17);
            this.ch_E.TabIndex = 233;
            this.ch_E.Text = "Email";
            this.ch_E.UseVisualStyleBackColor = true;
            // ch_S
            this.ch_S.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_S.AutoSize = true;
            this.ch_S.Enabled = false;
            this.ch_S.Location = new Point(328, 52);
            this.ch_S.Name = "ch_S";
            this.ch_S.Size = new Size(49, 17);
            this.ch_S.TabIndex = 232;
            this.ch_S.Text = "SMS";
            this.ch_S.UseVisualStyleBackColor = true;
            // lb_RODO
            this.lb_RODO.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lb_RODO.AutoSize = true;
            this.lb_RODO.Location = new Point(327, 142);
            this.lb_RODO.Name = "lb_RODO";
            this.lb_RODO.Size = new Size(76, 13);
            this.lb_RODO.TabIndex = 239;
            this.lb_RODO.TabStop = true;
            this.lb_RODO.Text = "wydruk RODO";
            this.lb_RODO.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lb_RODO_LinkClicked);
            // label30
            this.label30.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label30.AutoSize = true;
            this.label30.Location = new Point(7, 5);
            this.label30.Name = "label30";
            this.label30.Size = new Size(53, 13);
            this.label30.TabIndex = 238;
            this.label30.Text = "Zgoda na";
            // ch_C
            this.ch_C.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_C.AutoSize = true;
            this.ch_C.Enabled = false;
            this.ch_C.Location = new Point(63, 36);
            this.ch_C.Name = "ch_C";
            this.ch_C.Size = new Size(144, 17);
            this.ch_C.TabIndex = 237;
            this.ch_C.Text = "C - marketing zewnętrzny";
            this.ch_C.UseVisualStyleBackColor = true;
            // ch_B
            this.ch_B.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_B.AutoSize = true;
            this.ch_B.Enabled = false;
            this.ch_B.Location = new Point(63, 20);
            this.ch_B.Name = "ch_B";
            this.ch_B.Size = new Size(147, 17);
            this.ch_B.TabIndex = 236;
            this.ch_B.Text = "B - marketing wewnętrzny";
            this.ch_B.UseVisualStyleBackColor = true;
            // ch_A
            this.ch_A.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_A.AutoSize = true;
            this.ch_A.Enabled = false;
            this.ch_A.Location = new Point(63, 4);
            this.ch_A.Name = "ch_A";
            this.ch_A.Size = new Size(107, 17);
            this.ch_A.TabIndex = 235;
            this.ch_A.Text = "A - przetwarzanie";
            this.ch_A.UseVisualStyleBackColor = true;
            // label1
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(249, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(158, 13);
            this.label1.TabIndex = 234;
            this.label1.Text = "Zaakceptowane formy kontaktu";
            // ch_T
            this.ch_T.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ch_T.AutoSize = true;
            this.ch_T.Enabled = false;
            this.ch_T.Location = new Point(328, 20);
            this.ch_T.Name = "ch_T";
            this.ch_T.Size = new Size(62, 17);
            this.ch_T.TabIndex = 231;
            this.ch_T.Text = "Telefon";
            this.ch_T.UseVisualStyleBackColor = true;
            // tabPage3
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(409, 158);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Historia wizyt";
            this.tabPage3.UseVisualStyleBackColor = true;
            // tabPage4
            this.tabPage4.Controls.Add(this.label23);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.tb_em3);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.tb_tel3);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.tb_pes3);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.tb_imie3);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.tb_nazwisko3);
            this.tabPage4.Controls.Add(this.tb_em2);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.tb_tel2);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.tb_pes2);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.tb_imie2);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.tb_nazwisko2);
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(409, 158);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Osoby upoważniona";
            this.tabPage4.UseVisualStyleBackColor = true;
            // label23
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label23.ForeColor = Color.Silver;
            this.label23.Location = new Point(384, 86);
            this.label23.Name = "label23";
            this.label23.Size = new Size(26, 29);
            this.label23.TabIndex = 274;
            this.label23.Text = "2";
            // label22
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label22.ForeColor = Color.Silver;
            this.label22.Location = new Point(384, 6);
            this.label22.Name = "label22";
            this.label22.Size = new Size(26, 29);
            this.label22.TabIndex = 273;
            this.label22.Text = "1";
            // tb_em3
            this.tb_em3.Location = new Point(291, 133);
            this.tb_em3.MaxLength = 64;
            this.tb_em3.Name = "tb_em3";
            this.tb_em3.Size = new Size(113, 20);
            this.tb_em3.TabIndex = 271;
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(253, 136);
            this.label4.Name = "label4";
            this.label4.Size = new Size(32, 13);
            this.label4.TabIndex = 272;
            this.label4.Text = "Email";
            // tb_tel3
            this.tb_tel3.Location = new Point(178, 133);
            this.tb_tel3.MaxLength = 20;
            this.tb_tel3.Name = "tb_tel3";
            this.tb_tel3.Size = new Size(72, 20);
            this.tb_tel3.TabIndex = 269;
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(134, 136);
            this.label8.Name = "label8";
            this.label8.Size = new Size(43, 13);
            this.label8.TabIndex = 270;
            this.label8.Text = "Telefon";
            // tb_pes3
            this.tb_pes3.Location = new Point(60, 133);
            this.tb_pes3.MaxLength = 11;
            this.tb_pes3.Name = "tb_pes3";
            this.tb_pes3.Size = new Size(71, 20);
            this.tb_pes3.TabIndex = 267;
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new Point(13, 136);
            this.label19.Name = "label19";
            this.label19.Size = new Size(41, 13);
            this.label19.TabIndex = 268;
            this.label19.Text = "PESEL";
            // tb_imie3
            this.tb_imie3.Location = new Point(60, 86);
            this.tb_imie3.MaxLength = 60;
            this.tb_imie3.Name = "tb_imie3";
            this.tb_imie3.Size = new Size(266, 20);
            this.tb_imie3.TabIndex = 263;
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new Point(28, 89);
            this.label20.Name = "label20";
            this.label20.Size = new Size(26, 13);
            this.label20.TabIndex = 265;
            this.label20.Text = "Imię";
            // label21
            this.label21.AutoSize = true;
            this.label21.Location = new Point(1, 112);
            this.label21.Name = "label21";
            this.label21.Size = new Size(53, 13);
            this.label21.TabIndex = 266;
            this.label21.Text = "Nazwisko";
            // tb_nazwisko3
            this.tb_nazwisko3.Location = new Point(60, 109);
            this.tb_nazwisko3.MaxLength = 60;
            this.tb_nazwisko3.Name = "tb_nazwisko3";
            this.tb_nazwisko3.Size = new Size(266, 20);
            this.tb_nazwisko3.TabIndex = 264;
            // tb_em2
            this.tb_em2.Location = new Point(291, 53);
            this.tb_em2.MaxLength = 64;
            this.tb_em2.Name = "tb_em2";
            this.tb_em2.Size = new Size(113, 20);
            this.tb_em2.TabIndex = 261;
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(253, 56);
            this.label7.Name = "label7";
            this.label7.Size = new Size(32, 13);
            this.label7.TabIndex = 262;
            this.label7.Text = "Email";
            // tb_tel2
            this.tb_tel2.Location = new Point(178, 53);
            this.tb_tel2.MaxLength = 20;
            this.tb_tel2.Name = "tb_tel2";
            this.tb_tel2.Size = new Size(72, 20);
            this.tb_tel2.TabIndex = 259;
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(134, 56);
            this.label6.Name = "label6";
            this.label6.Size = new Size(43, 13);
            this.label6.TabIndex = 260;
            this.label6.Text = "Telefon";
            // tb_pes2
            this.tb_pes2.Location = new Point(60, 53);
            this.tb_pes2.MaxLength = 11;
            this.tb_pes2.Name = "tb_pes2";
            this.tb_pes2.Size = new Size(71, 20);
            this.tb_pes2.TabIndex = 257;
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(13, 56);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 13);
            this.label5.TabIndex = 258;
            this.label5.Text = "PESEL";
            // tb_imie2
            this.tb_imie2.Location = new Point(60, 6);
            this.tb_imie2.MaxLength = 60;
            this.tb_imie2.Name = "tb_imie2";
            this.tb_imie2.Size = new Size(266, 20);
            this.tb_imie2.TabIndex = 252;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(28, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 13);
            this.label2.TabIndex = 254;
            this.label2.Text = "Imię";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(1, 32);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 13);
            this.label3.TabIndex = 255;
            this.label3.Text = "Nazwisko";
            // tb_nazwisko2
            this.tb_nazwisko2.Location = new Point(60, 29);
            this.tb_nazwisko2.MaxLength = 60;
            this.tb_nazwisko2.Name = "tb_nazwisko2";
            this.tb_nazwisko2.Size = new Size(266, 20);
            this.tb_nazwisko2.TabIndex = 253;
            // rt_info
            this.rt_info.Dock = DockStyle.Fill;
            this.rt_info.Location = new Point(0, 0);
            this.rt_info.Name = "rt_info";
            this.rt_info.Size = new Size(428, 203);
            this.rt_info.TabIndex = 0;
            this.rt_info.Text = "";
            // bt_new
            this.bt_new.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bt_new.Location = new Point(122, 532);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new Size(103, 23);
            this.bt_new.TabIndex = 1;
            this.bt_new.Text = "Dodaj nowego";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new EventHandler(this.bt_new_Click);
            // bt_kor
            this.bt_kor.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bt_kor.Location = new Point(231, 532);
            this.bt_kor.Name = "bt_kor";
            this.bt_kor.Size = new Size(103, 23);
            this.bt_kor.TabIndex = 2;
            this.bt_kor.Text = "Skoryguj";
            this.bt_kor.UseVisualStyleBackColor = true;
            this.bt_kor.Click += new EventHandler(this.bt_kor_Click);
            // bt_save
            this.bt_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bt_save.Location = new Point(340, 532);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new Size(103, 23);
            this.bt_save.TabIndex = 3;
            this.bt_save.Text = "Zapisz";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new EventHandler(this.bt_save_Click);
            // tb_seek
            this.tb_seek.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tb_seek.Location = new Point(12, 534);
            this.tb_seek.Name = "tb_seek";
            this.tb_seek.Size = new Size(104, 20);
            this.tb_seek.TabIndex = 4;
            // bt_doks
            this.bt_doks.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_doks.BackColor = Color.FromArgb(224, 224, 224);
            this.bt_doks.FlatAppearance.BorderSize = 0;
            this.bt_doks.FlatAppearance.MouseDownBackColor = Color.Yellow;
            this.bt_doks.FlatAppearance.MouseOverBackColor = Color.Silver;
            this.bt_doks.FlatStyle = FlatStyle.Flat;
            this.bt_doks.Location = new Point(799, 532);
            this.bt_doks.Name = "bt_doks";
            this.bt_doks.Size = new Size(74, 23);
            this.bt_doks.TabIndex = 111;
            this.bt_doks.Text = "Dokumenty";
            this.bt_doks.UseVisualStyleBackColor = false;
            this.bt_doks.Click += new EventHandler(this.bt_doks_Click);
            // tabPage5
            this.tabPage5.Controls.Add(this.tbc_inne);
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(409, 158);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Inne";
            this.tabPage5.UseVisualStyleBackColor = true;
            // tbc_inne
            this.tbc_inne.Controls.Add(this.tabPage6);
            this.tbc_inne.Controls.Add(this.tabPage7);
            this.tbc_inne.Controls.Add(this.tabPage8);
            this.tbc_inne.Dock = DockStyle.Fill;
            this.tbc_inne.Location = new Point(0, 0);
            this.tbc_inne.Name = "tbc_inne";
            this.tbc_inne.SelectedIndex = 0;
            this.tbc_inne.Size = new Size(409, 158);
            this.tbc_inne.TabIndex = 0;
            // tabPage6
            this.tabPage6.Controls.Add(this.rt_lek);
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(401, 132);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Leki";
            this.tabPage6.UseVisualStyleBackColor = true;
            // tabPage7
            this.tabPage7.Controls.Add(this.rt_ucz);
            this.tabPage7.Location = new Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Size = new Size(401, 132);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "Uczulenia";
            this.tabPage7.UseVisualStyleBackColor = true;
            // tabPage8
            this.tabPage8.Controls.Add(this.rt_inne);
            this.tabPage8.Location = new Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new Size(401, 132);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "Inne";
            this.tabPage8.UseVisualStyleBackColor = true;
            // rt_lek
            this.rt_lek.Dock = DockStyle.Fill;
            this.rt_lek.Location = new Point(3, 3);
            this.rt_lek.Name = "rt_lek";
            this.rt_lek.Size = new Size(395, 126);
            this.rt_lek.TabIndex = 0;
            this.rt_lek.Text = "";
            // rt_ucz
            this.rt_ucz.Dock = DockStyle.Fill;
            this.rt_ucz.Location = new Point(3, 3);
            this.rt_ucz.Name = "rt_ucz";
            this.rt_ucz.Size = new Size(395, 126);
            this.rt_ucz.TabIndex = 1;
            this.rt_ucz.Text = "";
            // rt_inne
            this.rt_inne.Dock = DockStyle.Fill;
            this.rt_inne.Location = new Point(0, 0);
            this.rt_inne.Name = "rt_inne";
            this.rt_inne.Size = new Size(401, 132);
            this.rt_inne.TabIndex = 1;
            this.rt_inne.Text = "";
            // form_pcj
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 561);
            this.Controls.Add(this.bt_doks);
            this.Controls.Add(this.tb_seek);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_kor);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.gb_main);
            this.KeyPreview = true;
            this.Name = "form_pcj";
            this.Text = "PACJENCI";
            this.KeyPress += new KeyPressEventHandler(this.form_pcj_KeyPress);
            this.gb_main.ResumeLayout(false);
            this.spc_main.Panel1.ResumeLayout(false);
            this.spc_main.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_main)).EndInit();
            this.spc_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.spc_one.Panel1.ResumeLayout(false);
            this.spc_one.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spc_one)).EndInit();
            this.spc_one.ResumeLayout(false);
            this.gb_one.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tbc_inne.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

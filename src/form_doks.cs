/*
 * Lists, previews and annuls documents stored as blobs in one of three MySQL tables, chosen by the
 * src type given to the constructor. The constructor maps src to a table number, a table name and
 * the connection string kept in cs_akt, then calls fill_doks, which reloads the grid through
 * get_doks. Each handler that adds data, annuls a row or changes the filter (scan, attach file,
 * annul, checkbox, refresh link) calls fill_doks again. Entering a row writes its blob to a file
 * under temp_pth and shows it in pcb1 when it is an image. pcb1.Tag keeps that path, so a click on
 * the preview opens the file.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TALTAREL
{
    public partial class form_doks : Form
    {
        /// <summary>
        /// Settings row; columns "temp_pth" and "fullrow" are read here, and the row is also passed
        /// on to set_color and f_ask_name.
        /// </summary>
        private DataRow rek_par1;
        /// <summary>
        /// Set by the right-click handler to the clicked row's id, or -1 when the cell cannot be
        /// converted; dk1_Click takes the id from the menu item's Tag instead.
        /// </summary>
        private Int32 d_id;

        /// <summary>
        /// Record whose documents are listed; its id, zlecenie and kod drive the WHERE clause and
        /// fill the descriptors of new documents.
        /// </summary>
        private CV_user akt_ktr = new CV_user();
        /// <summary>
        /// cs serves table 1 and cs_dod tables 2 and 3; cs_akt holds the one picked in the
        /// constructor, and every query in this form uses it.
        /// </summary>
        private string cs = "";
        private string cs_dod = "";
        private string cs_akt = "";
        /// <summary>
        /// Folder where preview files are written and which the scan routine receives.
        /// </summary>
        private string temp_pth = "";
        private CV_user akt_user = new CV_user();
        string src = "";
        /// <summary>
        /// num_baz and naz_baz always change together: 1/CV_IMG, 2/CV_IMG2, 3/CV_IMG3.
        /// </summary>
        int num_baz = 1;
        string naz_baz = "CV_IMG";
        /// <summary>
        /// Order number saved for the PACJ type before it is cleared on akr; rows with this order
        /// number are painted yellow.
        /// </summary>
        Int32 ak_zl = 0;

        /// <summary>
        /// Fields are assigned before InitializeComponent, and fill_doks runs last, once the grid
        /// and the table choice both exist.
        /// </summary>
        public form_doks(string tp, CV_user akr, string css, string css2, DataRow rkp, CV_user aku)
        {
            //
            // typ pracownik - oznaczenia:
            //                 FORM - formularz karty pacjenta
            //                 PRAC - folder pracownika
            //                 PACJ - folder pacjenta
            //                 ZLEC - folder zlecenia

            src = tp;
            akt_ktr = akr;
            akt_user = aku;
            cs = css;
            cs_dod = css2;
            rek_par1 = rkp;

            // rkp must have a temp_pth column, or the DataRow indexer throws here.
            temp_pth = rek_par1["temp_pth"].ToString();

            InitializeComponent();
            test_bazy.set_color("CMV", this, rkp, 3);

            num_baz = 1;
            naz_baz = "CV_IMG";
            string ttt = "skan";
            // Example: "PACJ" gives table 2, CV_IMG2 and cs_dod; any src not listed falls to table
            // 3, CV_IMG3.
            switch (src)
            {
                case "FORM":
                    ttt = "FORMULARZ";
                    num_baz = 1;
                    naz_baz = "CV_IMG";
                    cs_akt = cs;
                    break;
                case "PRAC":
                    ttt = "PRACOWNIK";
                    num_baz = 1;
                    naz_baz = "CV_IMG";
                    cs_akt = cs;
                    break;
                case "PACJ":
                    ttt = "PACJENT";
                    num_baz = 2;
                    naz_baz = "CV_IMG2";
                    cs_akt = cs_dod;
                    // The order number moves into ak_zl and is zeroed on akr, so the title below
                    // gets no order suffix, while grid1_CellFormatting can still highlight that
                    // order's rows.
                    ak_zl = akr.zlecenie; akr.zlecenie = 0;
                    break;
                // Same table as PACJ, but get_doks filters by order number instead of by record.
                case "ZLEC":
                    ttt = "PACJENT";
                    num_baz = 2;
                    naz_baz = "CV_IMG2";
                    cs_akt = cs_dod;
                    break;
                default:
                    ttt = "SCAN";
                    num_baz = 3;
                    naz_baz = "CV_IMG3";
                    cs_akt = cs_dod;
                    break;
            }

            this.Text = "Dokumenty typu: " + ttt;
            if (akr.zlecenie > 0) { this.Text += ", dotyczy zlecenia: " + akr.zlecenie.ToString(); }

            // Docking to Fill makes the grid and preview take their whole group box, overriding
            // the designer sizes.
            grid1.Dock = DockStyle.Fill;
            // An empty string lets the click handlers call Tag.ToString() before any row has been
            // entered.
            pcb1.Tag = "";
            pcb1.Dock = DockStyle.Fill;
            fill_doks();
        }

        //
        //===========================================================================
        //
        void fill_doks()
        {
            // Refresh paints the message before the query blocks the UI thread.
            gb1.Text = "ładowanie listy dokumentów...";
            gb1.Refresh();

            // Grid and preview are cleared first, so when the query returns no rows the grid stays
            // empty and only the header text changes.
            grid1.DataSource = null;
            pcb1.Image = null;

            DataTable dtable = get_doks(akt_ktr);
            gb1.Text = "Dokumenty: (" + akt_ktr.kod + ") " + akt_ktr.imie + " " + akt_ktr.nazwisko;

            //
            // wczytaj dane o bibliotece...
            //
            if (dtable.Rows.Count != 0)
            {
                //
                DataView dv1;
                string sfiltr = "";
                // Empty filter, newest documents first.
                dv1 = new DataView(dtable, sfiltr, "time_rej DESC", DataViewRowState.CurrentRows);

                //
                grid1.SelectionMode = rek_par1["fullrow"].ToString() == "TAK" ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
                grid1.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
                grid1.RowTemplate.Height = 18;
                grid1.AllowUserToAddRows = false;
                grid1.ReadOnly = true;
                grid1.RowHeadersVisible = false;
                grid1.AllowUserToResizeRows = false;
                cv_proc.kolumny(grid1, dv1.Table);
                grid1.DataSource = dv1;
                // Every column is hidden first, then only the listed ones are shown with fixed
                // order, header and width.
                grid1.AutoGenerateColumns = false;
                for (int j = 0; j < grid1.ColumnCount; j++)
                { grid1.Columns[j].Visible = false; }
                //
                //
                grid1.Columns["cv_img_id"].DisplayIndex = 0; grid1.Columns["cv_img_id"].HeaderText = "Id."; grid1.Columns["cv_img_id"].Width = 25; grid1.Columns["cv_img_id"].Visible = true;
                grid1.Columns["cv_img_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid1.Columns["opis"].DisplayIndex = 1; grid1.Columns["opis"].HeaderText = "Opis dokumentu"; grid1.Columns["opis"].Width = 300; grid1.Columns["opis"].Visible = true;
                grid1.Columns["file_ext"].DisplayIndex = 2; grid1.Columns["file_ext"].HeaderText = "Typ"; grid1.Columns["file_ext"].Width = 40; grid1.Columns["file_ext"].Visible = true;
                grid1.Columns["deleted"].DisplayIndex = 3; grid1.Columns["deleted"].HeaderText = "Anulow."; grid1.Columns["deleted"].Width = 50; grid1.Columns["deleted"].Visible = true;
                grid1.Columns["prac_rej"].DisplayIndex = 4; grid1.Columns["prac_rej"].HeaderText = "Prac."; grid1.Columns["prac_rej"].Width = 45; grid1.Columns["prac_rej"].Visible = true;
                grid1.Columns["prac_rej"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // prac_opis exists only for table 1, because get_doks adds the CV_PRA join only
                // then.
                if (num_baz == 1)
                {
                    grid1.Columns["prac_opis"].DisplayIndex = 5; grid1.Columns["prac_opis"].HeaderText = "Imię i nazwisko"; grid1.Columns["prac_opis"].Width = 200; grid1.Columns["prac_opis"].Visible = true;
                }
                grid1.Columns["time_rej"].DisplayIndex = 6; grid1.Columns["time_rej"].HeaderText = "Data rej."; grid1.Columns["time_rej"].Width = 100; grid1.Columns["time_rej"].Visible = true;
                grid1.Columns["baz_id"].DisplayIndex = 7; grid1.Columns["baz_id"].HeaderText = "Dok.baz."; grid1.Columns["baz_id"].Width = 70; grid1.Columns["baz_id"].Visible = true;
                grid1.Columns["baz_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The order column is not shown for the PRAC type.
                if (src != "PRAC")
                {
                    grid1.Columns["zlecenie"].DisplayIndex = 8; grid1.Columns["zlecenie"].HeaderText = "Zlecenie"; grid1.Columns["zlecenie"].Width = 70; grid1.Columns["zlecenie"].Visible = true;
                    grid1.Columns["zlecenie"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                grid1.Columns["prac_del"].DisplayIndex = 9; grid1.Columns["prac_del"].HeaderText = "Usunął"; grid1.Columns["prac_del"].Width = 45; grid1.Columns["prac_del"].Visible = true;
                grid1.Columns["prac_del"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid1.Columns["time_del"].DisplayIndex = 10; grid1.Columns["time_del"].HeaderText = "Data skas."; grid1.Columns["time_del"].Width = 100; grid1.Columns["time_del"].Visible = true;
                //
            }
        }

        //
        //===========================================================================
        //
        DataTable get_doks(CV_user kta)
        {
            // When the connection fails this empty table is returned, so fill_doks treats an
            // unreachable database like a record with no documents.
            DataTable dtbl = new DataTable();
            MySqlConnection con = new MySqlConnection(cs_akt);
            if (con.State != ConnectionState.Open) { try { con.Open(); } catch { return dtbl; } }
            if (con.State == ConnectionState.Open)
            {
                string sql = "SELECT tbi.cv_img_id, tbi.deleted, tbi.prac_del, tbi.time_del, tbi.opis, tbi.nazwa, tbi.prac_rej, tbi.time_rej, tbi.file_ext, tbi.zlecenie, ";
                // For table 1 the registering worker's name comes from CV_PRA, joined on prac_rej.
                if (num_baz == 1) { sql += "CONCAT(tp.imie,' ',tp.nazwisko) AS prac_opis, "; } // osoba - pracownik
                sql += "tbi.baz_id, tbi.baz_typ ";
                sql += "FROM " + naz_baz + " tbi ";
                if (num_baz == 1) { sql += "LEFT JOIN CV_PRA tp ON tp.kod=tbi.prac_rej "; } // osoba - pracownik
                // ZLEC selects by order number across records, FORM takes every FORM row, and the
                // other types need both record id and type; e.g. src "PACJ", id 42 gives WHERE
                // ktr_id=42 AND typ_ktr='PACJ'.
                if (src == "ZLEC")
                { sql += "WHERE zlecenie=" + akt_ktr.zlecenie.ToString() + " "; }
                else if (src == "FORM")
                { sql += "WHERE typ_ktr='FORM' "; }
                else
                { sql += "WHERE ktr_id=" + akt_ktr.id.ToString() + " AND typ_ktr=@typ_ktr "; }
                // With the checkbox cleared, only rows whose deleted is '' are listed; dk1_Click
                // marks annulled rows with 'TAK'.
                if (!ch_del.Checked) { sql += "AND deleted=''"; }
                //
                MySqlCommand cmd = new MySqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@typ_ktr", src);
                MySqlDataAdapter data1 = new MySqlDataAdapter(cmd);
                dtbl = new DataTable();
                data1.Fill(dtbl);
                data1.Dispose();
            }
            con.Close();
            con.Dispose();
            return dtbl;
        }

        //
        //===========================================================================
        //
        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wired to Click in the designer; opens the file written by grid1_RowEnter.
        /// </summary>
        private void pcb1_DoubleClick(object sender, EventArgs e)
        {
            pok_dokument(pcb1.Tag.ToString().Trim());
        }
        private void lab_pic_DoubleClick(object sender, EventArgs e)
        {
            pok_dokument(pcb1.Tag.ToString().Trim());
        }
        
        /// <summary>
        /// Starts the given path as a process in a maximized window; any exception, including one
        /// for an empty path, ends in a message box instead of propagating.
        /// </summary>
        public static void pok_dokument(string pl)
        {
            string pln = pl;
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = pln;
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;

            try
            { p.Start(); }
            catch { MessageBox.Show("Nie udało się uruchomić skojarzonego programu..."); }
        }

        private void form_doks_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Code 27 is Escape; KeyPreview lets the form see it even when a child control has
            // focus.
            if ((int)e.KeyChar == 27) { this.Close(); }
        }

        /// <summary>
        /// Builds the descriptor from the current record and type, passes it to the scan routine,
        /// and reloads only when the result reports an id above zero.
        /// </summary>
        private void bt_scan_Click(object sender, EventArgs e)
        {
            //
            opis_pliku op1 = new opis_pliku();
            op1.typ = src;
            op1.nr_bazy = num_baz;
            op1.zlecenie = akt_ktr.zlecenie;
            op1.user.kod = akt_ktr.kod; op1.user.id = akt_ktr.id; op1.user.imie = akt_ktr.imie; op1.user.nazwisko = akt_ktr.nazwisko;
            op1.nazwa = "nazwa dokumentu"; if (op1.typ == "FORM") { op1.nazwa = "nazwa formularza"; }
            // Same choice as the constructor: table 1 uses cs, tables 2 and 3 use cs_dod.
            string css = op1.nr_bazy > 1 ? cs_dod : cs;

            opis_pliku rezultat = cv_proc.skanuj(temp_pth, op1, css, akt_user);
            if (rezultat.id_bazy > 0) { fill_doks(); }
        }

        private void bt_plik_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Pliki graficzne (JPG,PNG,PDF,DWG)|*.jpg;*.jpeg;*.png;*.pdf;*.dwg|Pliki Excel-a (XLS...)|*.xl*|Pliki Word-a (DOC...)|*.doc*|Pliki tekstowe (TXT)|*.txt";
            dialog.Title = "Znajdź plik";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string f_plik = dialog.FileName;

                //
                string plik_ext = Path.GetExtension(f_plik);
                // Drops the leading dot, ".pdf" → "pdf"; PadRight(1) keeps Substring valid when
                // the file has no extension.
                if (plik_ext.PadRight(1).Substring(0, 1) == ".") { plik_ext = plik_ext.Substring(1); }
                //
                f_ask_name f_an = new f_ask_name(Path.GetFileName(f_plik), src, rek_par1, akt_user);
                // The name dialog is modal; its result is read from its Tag, which the cast
                // expects to be an opis_pliku.
                f_an.ShowDialog();
                opis_pliku op1 = (opis_pliku)f_an.Tag;
                op1.nr_bazy = num_baz;
                // "NO" becomes "brak opisu", then any extension is cut: "umowa.pdf" → "umowa".
                string n_opis = op1.nazwa; if (n_opis == "NO") { n_opis = "brak opisu"; }
                n_opis = Path.GetFileNameWithoutExtension(n_opis);
                op1.nazwa = n_opis;
                op1.typ = src;
                op1.pacjent = akt_ktr.kod;
                // A fresh CV_user carries only the record id.
                op1.user = new CV_user(); op1.user.id = akt_ktr.id;
                op1.zlecenie = akt_ktr.zlecenie;
                //
                string css = op1.nr_bazy > 1 ? cs_dod : cs;

                //
                if (cv_proc.get_plik(f_plik, op1, plik_ext, css, akt_user) > 0)
                { fill_doks(); }
            }
        }


        //
        //===========================================================================
        //
        private void form_doks_Activated(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The preview is cleared first, so a failed read leaves it empty instead of showing
            // the previous file.
            pcb1.Image = null;
            lab_pic.Visible = false;
            pcb1.Tag = "";
            int rr = e.RowIndex;
            DataGridViewRow dr1 = grid1.Rows[rr];
            Int32 id_doka = 0;
            // A value that cannot be converted leaves id 0.
            try { id_doka = Convert.ToInt32(dr1.Cells["cv_img_id"].Value); } catch { }

            this.Refresh();
            gb2.Text = "czekaj...";
            gb2.Refresh();

            MySqlConnection con = new MySqlConnection(cs_akt);
            if (con.State != ConnectionState.Open) { try { con.Open(); } catch { return; } }
            if (con.State != ConnectionState.Open) { return; }
            //
            string sql = "SELECT file_ext, picture FROM " + naz_baz + " WHERE cv_img_id=" + id_doka;
            MySqlCommand cm1 = new MySqlCommand(sql, con);
            MySqlDataReader dr = cm1.ExecuteReader();
            if (dr.Read())
            {
                // The casts expect both columns to be non-null.
                byte[] buf = (byte[])dr["picture"];
                string ext = (string)dr["file_ext"];
                // Example: temp_pth "C:\tmp", id 15, ext "pdf" → "C:\tmp\test_15.pdf"; entering
                // the row again overwrites it.
                string plik_temp = temp_pth + "\\test_" + id_doka.ToString() + "." + ext;
                // A write failure is ignored, and Tag still receives the path.
                try
                {
                    using (Stream filestream = File.Create(plik_temp))
                    { filestream.Write(buf, 0, buf.Length); }
                }
                catch { }
                System.IO.MemoryStream ms = new System.IO.MemoryStream(buf);
                // The upper-cased extension is looked up in the list; "pdf" becomes "PDF", which
                // is not found, so the label is shown instead.
                if ("JPG,JPEG,BMP,PNG,TIFF".Contains(ext.ToUpper()))
                {
                    pcb1.Image = Image.FromStream(ms);
                }
                else
                {
                    // The hint label appears only for a real id.
                    if (id_doka != 0) { lab_pic.Visible = true; }
                }
                // Tag gets the path for images and other files alike, so a click opens either one.
                pcb1.Tag = plik_temp;
            }
            gb2.Text = "Podgląd pliku: " + id_doka.ToString();
            gb2.Refresh();
            con.Close();
            con.Dispose();
            dr.Close();
            dr.Dispose();
        }

        private void grid1_MouseDown(object sender, MouseEventArgs e)
        {
            // HitTest gives row -1 outside the data rows, e.g. on a header, and the handler
            // returns there.
            var hti = grid1.HitTest(e.X, e.Y);
            int wiersz = hti.RowIndex;
            if (wiersz < 0) { return; }
            DataGridViewRow dr1 = grid1.Rows[wiersz];

            if (e.Button == MouseButtons.Right)
            {
                // Selects the clicked row so the menu visibly applies to it.
                grid1.MultiSelect = false;
                dr1.Selected = true;

                //
                d_id = -1;
                try { d_id = Convert.ToInt32(dr1.Cells["cv_img_id"].Value); } catch { }
                string described = dr1.Cells["opis"].Value.ToString();

                //
                ContextMenu cm = new ContextMenu();
                MenuItem dk1 = new MenuItem();
                // The Tag encodes the id padded to eight digits, e.g. 123 → "IMG-00000123";
                // dk1_Click reads characters 4 to 11 back.
                dk1.Text = "Anuluj (skasuj) dokument - " + d_id.ToString("00000000");
                dk1.Click += new EventHandler(dk1_Click);
                dk1.Tag = "IMG-" + d_id.ToString("00000000");
                cm.MenuItems.Add(dk1);

                // A new menu is built and attached on each right click.
                grid1.ContextMenu = cm;
                cm.Show(grid1, new Point(e.X, e.Y));
            }
        }

        private void grid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Color precedence: annulled rows gray, then rows of the order saved in ak_zl yellow,
            // then rows with any order yellow-green; e.g. ak_zl 7 colors order 7 yellow and order
            // 5 yellow-green.
            string czy_del = grid1.Rows[e.RowIndex].Cells["deleted"].Value.ToString().Trim();
            Int32 ktr_zl = Convert.ToInt32(grid1.Rows[e.RowIndex].Cells["zlecenie"].Value);
            if (czy_del == "TAK")
            {
                grid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
                return;
            }
            else if (ktr_zl == ak_zl && ak_zl > 0)
            {
                grid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                return;
            }
            else if (ktr_zl > 0)
            {
                grid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.YellowGreen;
                return;
            }
        }

        private void dk1_Click(object sender, EventArgs e)
        {
            MenuItem m1 = (MenuItem)sender;
            // Padding to 12 keeps Substring(4, 8) valid for a short Tag; "IMG-00000123" → 123, and
            // a failed parse leaves 0 so nothing is asked.
            string opcja = m1.Tag.ToString().PadRight(12);
            Int64 id_zdarz = 0;
            try { id_zdarz = Convert.ToInt64(opcja.Substring(4, 8)); } catch { }

            if (id_zdarz > 0 && MessageBox.Show("Czy rzeczywiście chcesz anulować ten dokument?", "Ryzykowne, jesteś pewien?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MySqlConnection con = new MySqlConnection(cs_akt);
                try { con.Open(); } catch { }
                if (con.State == ConnectionState.Open)
                {
                    // Soft delete: the row stays in the table, marked 'TAK' with the user code and
                    // the current time, and shows again when ch_del is checked.
                    string sql = "UPDATE " + naz_baz + " SET ";
                    sql += "deleted ='TAK', prac_del=@prac_del, time_del=@time_del ";
                    sql += "WHERE cv_img_id=" + id_zdarz.ToString();
                    MySqlCommand cmd = new MySqlCommand(sql, con);
                    cmd.Parameters.AddWithValue("@prac_del", akt_user.kod.ToString());
                    cmd.Parameters.AddWithValue("@time_del", DateTime.Now);
                    cmd.ExecuteNonQuery();
                }
                // The list reloads even when the connection could not open.
                con.Close();
                fill_doks();
            }
        }

        /// <summary>
        /// Toggling the checkbox reloads because get_doks reads it when it builds the WHERE clause.
        /// </summary>
        private void ch_del_CheckedChanged(object sender, EventArgs e)
        {
            fill_doks();
        }

        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fill_doks();
        }
    }
}

/*
 * Shows and edits an employee's history of absences and working hours, loads the employee's photo
 * and facsimile, and prints the employee list. ref_his fills grid2 from CV_PRA_DAYS in user mode
 * or CV_PRA_LOG in ADMIN mode for akt_prac_id. The save handlers insert rows and then call
 * ref_his, and the context-menu handler soft-deletes the row whose id grid2's mouse handlers
 * stored in akt_day_id. Printing runs in two steps: lista_pr_dr resets static counters, then the
 * static page_prac_dr draws one page per call and resumes from those counters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using System.Drawing.Printing;
using System.Drawing;

namespace TALTAREL
{
    public partial class form_prc : Form
    {
        /// <summary>
        /// Loads the selected employee's history into grid2. It does nothing while the lower panel
        /// is collapsed, so the query only runs when the list can be seen. User mode reads up to
        /// 500 day records, newest registration first. ADMIN mode swaps in the log table, limited
        /// to 1000 rows ordered by time_in.
        /// </summary>
        private void ref_his() // refresh historii
        {
            if (spc_up.Panel2Collapsed) { return; }
            gb_lista.Text = "Historia wpisów: [" + akt_prac.ToString() + "] " + akt_prac_op;
            DataTable dt = new DataTable();
            string strCon = "SELECT * FROM CV_PRA_DAYS WHERE cv_pra_id=" + akt_prac_id.ToString() + " ORDER BY time_rej DESC LIMIT 500";
            if (tryb == "ADMIN")
            { strCon = "SELECT * FROM CV_PRA_LOG WHERE cv_pra_id=" + akt_prac_id.ToString() + " ORDER BY time_in DESC LIMIT 1000"; };

            MySqlConnection conn = new MySqlConnection(cs);
            // A failed Open is swallowed. The State check below then skips loading, so the grid
            // keeps its old rows while the title already names the new employee.
            try { conn.Open(); } catch { };
            if (conn.State == ConnectionState.Open)
            {
                MySqlDataAdapter adapter = new MySqlDataAdapter(strCon, conn);
                adapter.Fill(dt);
                grid2.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
                grid2.RowTemplate.Height = 18;
                grid2.AllowUserToAddRows = false;
                grid2.ReadOnly = true;
                grid2.RowHeadersVisible = false;
                grid2.AllowUserToResizeRows = false;
                // Columns are generated from the DataTable's schema when DataSource is assigned.
                // Switching generation off afterwards keeps that set of columns for the layout
                // code below.
                grid2.AutoGenerateColumns = true;
                grid2.DataSource = dt;
                grid2.AutoGenerateColumns = false;

                // Every column is hidden first, then only the ones named for the current mode are
                // shown. Each named column must exist in the query result for the mode, or the
                // lookup by name fails.
                for (int j = 0; j < grid2.ColumnCount; j++) { grid2.Columns[j].Visible = false; }
                if (tryb == "ADMIN")
                {
                    // ADMIN layout shows four log columns in the order code, from, to, ID.
                    grid2.Columns["kod"].DisplayIndex = 0; grid2.Columns["kod"].HeaderText = "Kod"; grid2.Columns["kod"].Width = 40; grid2.Columns["kod"].Visible = true; grid2.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["time_in"].DisplayIndex = 1; grid2.Columns["time_in"].HeaderText = "Od"; grid2.Columns["time_in"].Width = 115; grid2.Columns["time_in"].Visible = true; grid2.Columns["time_in"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["time_out"].DisplayIndex = 2; grid2.Columns["time_out"].HeaderText = "Do"; grid2.Columns["time_out"].Width = 115; grid2.Columns["time_out"].Visible = true; grid2.Columns["time_out"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["cv_pra_id"].DisplayIndex = 3; grid2.Columns["cv_pra_id"].HeaderText = "ID"; grid2.Columns["cv_pra_id"].Width = 60; grid2.Columns["cv_pra_id"].Visible = true; grid2.Columns["cv_pra_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    // User layout shows thirteen columns in DisplayIndex order 0 to 12. The status
                    // column is the one that grid2_CellFormatting and the right-click menu check
                    // for "DEL".
                    grid2.Columns["kod"].DisplayIndex = 0; grid2.Columns["kod"].HeaderText = "Kod"; grid2.Columns["kod"].Width = 40; grid2.Columns["kod"].Visible = true; grid2.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["rodzaj"].DisplayIndex = 1; grid2.Columns["rodzaj"].HeaderText = "Rd."; grid2.Columns["rodzaj"].Width = 25; grid2.Columns["rodzaj"].Visible = true;
                    grid2.Columns["data_od"].DisplayIndex = 2; grid2.Columns["data_od"].HeaderText = "Od"; grid2.Columns["data_od"].Width = 65; grid2.Columns["data_od"].Visible = true; grid2.Columns["data_od"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["data_do"].DisplayIndex = 3; grid2.Columns["data_do"].HeaderText = "Do"; grid2.Columns["data_do"].Width = 65; grid2.Columns["data_do"].Visible = true; grid2.Columns["data_do"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["powod"].DisplayIndex = 4; grid2.Columns["powod"].HeaderText = "?"; grid2.Columns["powod"].Width = 30; grid2.Columns["powod"].Visible = true;
                    grid2.Columns["godz_od"].DisplayIndex = 5; grid2.Columns["godz_od"].HeaderText = "od"; grid2.Columns["godz_od"].Width = 35; grid2.Columns["godz_od"].Visible = true;
                    grid2.Columns["godz_do"].DisplayIndex = 6; grid2.Columns["godz_do"].HeaderText = "do"; grid2.Columns["godz_do"].Width = 35; grid2.Columns["godz_do"].Visible = true;
                    grid2.Columns["time_rej"].DisplayIndex = 7; grid2.Columns["time_rej"].HeaderText = "Dat.rej."; grid2.Columns["time_rej"].Width = 120; grid2.Columns["time_rej"].Visible = true; grid2.Columns["time_rej"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["prac_rej"].DisplayIndex = 8; grid2.Columns["prac_rej"].HeaderText = "Prac.rej."; grid2.Columns["prac_rej"].Width = 50; grid2.Columns["prac_rej"].Visible = true; grid2.Columns["prac_rej"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["status"].DisplayIndex = 9; grid2.Columns["status"].HeaderText = "Status"; grid2.Columns["status"].Width = 50; grid2.Columns["status"].Visible = true;
                    grid2.Columns["time_sks"].DisplayIndex = 10; grid2.Columns["time_sks"].HeaderText = "Dat.sks."; grid2.Columns["time_sks"].Width = 120; grid2.Columns["time_sks"].Visible = true; grid2.Columns["time_sks"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["prac_sks"].DisplayIndex = 11; grid2.Columns["prac_sks"].HeaderText = "Prac.sks."; grid2.Columns["prac_sks"].Width = 50; grid2.Columns["prac_sks"].Visible = true; grid2.Columns["prac_sks"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grid2.Columns["cv_pra_id"].DisplayIndex = 12; grid2.Columns["cv_pra_id"].HeaderText = "ID"; grid2.Columns["cv_pra_id"].Width = 60; grid2.Columns["cv_pra_id"].Visible = true; grid2.Columns["cv_pra_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            // Close runs whether or not Open succeeded.
            conn.Close();
        }
        /// <summary>
        /// Loads the picture and facsimile of one CV_PRA row. Both boxes are cleared first, so an
        /// unknown id or a failed connection leaves them empty. The raw base64 text, extension and
        /// size are kept in akt_l64, akt_ext and akt_size for use elsewhere in the form.
        /// </summary>
        private void show_pic(int id)
        {
            pcb.Image = null; pcf.Image = null;
            string strCon = "SELECT cv_pra_id, picture, file_ext, file_size, faksymile FROM CV_PRA WHERE cv_pra_id=" + id.ToString();
            MySqlConnection conn = new MySqlConnection(cs);
            try { conn.Open(); } catch { };
            if (conn.State == ConnectionState.Open)
            {
                MySqlDataReader rdr = new MySqlCommand(strCon, conn).ExecuteReader();
                if (rdr.Read())
                {
                    Byte[] bytes = null;
                    string l64 = rdr["picture"].ToString();
                    // A NULL file_size is stored as 0 instead of failing the conversion.
                    int size = rdr["file_size"] == DBNull.Value ? 0 : Convert.ToInt32(rdr["file_size"]);
                    string ext = rdr["file_ext"].ToString();

                    akt_l64 = l64;
                    akt_ext = ext;
                    akt_size = size;

                    // If the text is not valid base64, bytes stays null. Null or empty data falls
                    // back to akt_logo_bytes, so an employee without a photo shows the logo.
                    try { bytes = Convert.FromBase64String(l64); } catch { }
                    if (bytes == null || bytes.Length == 0) { bytes = akt_logo_bytes; };
                    pcb.Image = null;
                    try
                    {
                        Image image = Image.FromStream(new MemoryStream(bytes));
                        int nw = pcb.Width;
                        int nh = pcb.Height;
                        // The image is scaled to the current size of the picture box. Any decoding
                        // error leaves the box empty.
                        pcb.Image = cv_proc.ScaleImage(image, nw, nh);
                    }
                    catch { };

                    // faksymile
                    l64 = rdr["faksymile"].ToString();
                    // The facsimile text is stored in akt_l64f before decoding. No logo fallback
                    // is applied to it.
                    akt_l64f = l64;
                    try { bytes = Convert.FromBase64String(l64); } catch { }
                    pcf.Image = null;
                    try
                    {
                        Image image = Image.FromStream(new MemoryStream(bytes));
                        int nw = pcf.Width;
                        int nh = pcf.Height;
                        pcf.Image = cv_proc.ScaleImage(image, nw, nh);
                    }
                    catch { };
                }
                // The reader is closed before the connection, which is closed right after this
                // block.
                rdr.Close();
                rdr.Dispose();
            }
            conn.Close();
        }

        private void bt_doks_Click(object sender, EventArgs e)
        {
            // The documents form receives the current employee, built from the selection and the
            // name fields. It opens modally, since under Mono a window shown without blocking drops
            // behind a modal one.
            CV_user u = new CV_user();
            u.kod = akt_prac;
            u.nazwisko = k_naz.Text;
            u.imie = k_im.Text;
            u.id = akt_prac_id;

            // The "PRAC" argument, both connection strings, rek_par1 and the logged-in user are
            // passed to the documents form together with the employee built above.
            form_doks f = new form_doks("PRAC", u, cs, cs_dod, rek_par1, akt_user); f.ShowDialog(this);
        }

        private void bt_det_Click(object sender, EventArgs e)
        {
            switch (system)
            {
                case "PRD": break;
                case "SRV": break;
            }
        }

        /// <summary>
        /// Puts ret_user in the form's Tag before closing, so the value is still available after
        /// the form is gone.
        /// </summary>
        private void grid1_DoubleClick(object sender, EventArgs e)
        { this.Tag = ret_user; Close(); }

        /// <summary>
        /// Registers an absence of kind 'P' for the current employee. Only the date part of the
        /// pickers is used.
        /// </summary>
        private void bt_dop_Click(object sender, EventArgs e)
        {
            DateTime d1 = tb_od.Value.Date;
            DateTime d2 = tb_do.Value.Date;

            TimeSpan ts = d2 - d1;
            // The range must run forwards, span at most 60 days, and neither end may be
            // DateTime.MinValue. From the 1st to the 3rd gives TotalDays 2 and passes.
            if (d2 < d1 || ts.TotalDays > 60 || d1 == DateTime.MinValue || d2 == DateTime.MinValue)
            {
                MessageBox.Show("Wpisz jakieś lepsze daty...", "Nic z tego..."); return;
            }
            string powod = cb_pow.SelectedValue.ToString();
            // The selected reason code must match exactly one row of tb_nb by kod. That row's opis
            // is shown in the confirmation.
            DataRow[] row = tb_nb.Select("kod='" + powod + "'");
            if (row.Length != 1) { MessageBox.Show("Wskaż jakąś lepszą przyczynę...", "Nic z tego..."); ref_his(); return; }
            string text = row[0]["opis"].ToString();
            // The day count includes both ends: the 1st to the 3rd gives 2 + 1 = 3 days. The
            // largest accepted range therefore counts 61 days.
            int days = (int)ts.TotalDays + 1;

            // Only Yes saves. No or Cancel skip the insert but still reach the refresh at the end.
            if(MessageBox.Show("Czy zapisać " + text + " - dni: " + days.ToString() + "?", "Rejestracja nieobecności", MessageBoxButtons.YesNoCancel)== DialogResult.Yes)
            {
                MySqlConnection conn = new MySqlConnection(cs);
                try { conn.Open(); } catch { };
                if (conn.State == ConnectionState.Open)
                {
                    // Absence rows carry kind 'P', the chosen reason, and empty hour fields. Their
                    // status starts empty; this form treats only "DEL" specially.
                    string strCon = "INSERT INTO CV_PRA_DAYS (cv_pra_id, kod, rodzaj, data_od, data_do, powod, godz_od, godz_do, time_rej, prac_rej, status) VALUES (";
                    strCon += "@pra_id, @kod, 'P', @data_od, @data_do, @powod, '', '', ";
                    strCon += "@time_rej, @prac_rej, '')";

                    MySqlCommand cmd = new MySqlCommand(strCon, conn);
                    cmd.Parameters.AddWithValue("@pra_id", akt_prac_id);
                    cmd.Parameters.AddWithValue("@kod", akt_prac);
                    // Dates and the registration time are sent as DateTime values, independent of
                    // this machine's culture format.
                    cmd.Parameters.AddWithValue("@data_od", d1);
                    cmd.Parameters.AddWithValue("@data_do", d2);
                    cmd.Parameters.AddWithValue("@powod", powod);
                    cmd.Parameters.AddWithValue("@time_rej", DateTime.Now);
                    cmd.Parameters.AddWithValue("@prac_rej", akt_user.kod);
                    cmd.ExecuteNonQuery();
                }
                else { MessageBox.Show("Brak połączenia z bazą danych. Nieobecność nie została zapisana.", "Nic z tego..."); }
                conn.Close();
            }
            // The history is refreshed after every path that reaches here, saved or not.
            ref_his();
        }

        /// <summary>
        /// Registers working hours of kind 'C' for a date range. Unlike absences, there is no
        /// 60-day limit and no reason code.
        /// </summary>
        private void bt_zap_Click(object sender, EventArgs e)
        {
            DateTime d1 = tb_od2.Value.Date;
            DateTime d2 = tb_do2.Value.Date;
            bool is_ok = true;
            string god = tb_god.Text;
            is_ok = is_g_ok(god);
            string gdo = tb_gdo.Text;
            // The end time is checked only when the start time passed, so is_ok is true only if
            // both are valid.
            if (is_ok) { is_ok = is_g_ok(gdo); }

            // Both error paths refresh the history before returning.
            if (d2 < d1 || d1 == DateTime.MinValue || d2 == DateTime.MinValue) { MessageBox.Show("Wpisz jakieś lepsze daty...", "Nic z tego..."); ref_his(); return; }
            if(!is_ok) { MessageBox.Show("Wpisz jakieś lepsze godziny od-do...", "Nic z tego..."); ref_his(); return; }

            MySqlConnection conn = new MySqlConnection(cs);
            try { conn.Open(); } catch { };
            if (conn.State == ConnectionState.Open)
            {
                string strCon = "INSERT INTO CV_PRA_DAYS (cv_pra_id, kod, rodzaj, data_od, data_do, powod, godz_od, godz_do, time_rej, prac_rej, status) VALUES (";
                // Hour rows leave the reason empty and store the two times exactly as typed, after
                // is_g_ok has accepted them.
                strCon += "@pra_id, @kod, 'C', @data_od, @data_do, '', @godz_od, @godz_do, ";
                strCon += "@time_rej, @prac_rej, '')";

                MySqlCommand cmd = new MySqlCommand(strCon, conn);
                cmd.Parameters.AddWithValue("@pra_id", akt_prac_id);
                cmd.Parameters.AddWithValue("@kod", akt_prac);
                cmd.Parameters.AddWithValue("@data_od", d1);
                cmd.Parameters.AddWithValue("@data_do", d2);
                cmd.Parameters.AddWithValue("@godz_od", god);
                cmd.Parameters.AddWithValue("@godz_do", gdo);
                cmd.Parameters.AddWithValue("@time_rej", DateTime.Now);
                cmd.Parameters.AddWithValue("@prac_rej", akt_user.kod);
                cmd.ExecuteNonQuery();
            }
            else { MessageBox.Show("Brak połączenia z bazą danych. Godziny pracy nie zostały zapisane.", "Nic z tego..."); }
            conn.Close();
            ref_his();
        }

        /// <summary>
        /// Checks for an hh:mm time. Five spaces are appended so both Substring calls stay in range
        /// even for empty text. Characters 0–1 are the hour and 3–4 the minutes; character 2 is
        /// never checked, so any separator works. "08:30" gives 8 and 30, which is valid. "8:30"
        /// fails because "8:" does not parse. "24:00" fails the range check.
        /// </summary>
        private bool is_g_ok(string g)
        {
            g += "     ";
            string gg = g.Substring(0, 2);
            string mm = g.Substring(3, 2);
            // A part that does not parse keeps -1, which fails the range check below.
            int ig = -1; try { ig = Convert.ToInt32(gg); } catch { };
            int im = -1; try { im = Convert.ToInt32(mm); } catch { };
            if (ig >= 0 && ig < 24 && im >= 0 && im < 60) { return true; }
            return false;
        }

        /// <summary>
        /// The panel is expanded before ref_his runs, because ref_his returns at once while it is
        /// collapsed.
        /// </summary>
        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            spc_up.Panel2Collapsed = false;
            ref_his();
        }

        /// <summary>
        /// Keeps akt_day_id on the current row's record id. If the cell has no value or the column
        /// does not exist, as in the ADMIN log layout, the id becomes 0.
        /// </summary>
        private void grid2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int g = e.RowIndex;
            DataGridViewRow row = grid2.Rows[g];

            akt_day_id = 0; try { akt_day_id = Convert.ToInt32(row.Cells["cv_day_id"].Value); } catch { };
        }

        /// <summary>
        /// Handles a mouse press on grid2. Presses that do not hit a row, such as on headers or
        /// empty space, give RowIndex -1 and are ignored.
        /// </summary>
        private void grid2_MouseDown(object sender, MouseEventArgs e)
        {
            var hit = grid2.HitTest(e.X, e.Y);
            int g = hit.RowIndex;
            if (g < 0) { return; }
            DataGridViewRow row = grid2.Rows[g];

            // A right-click selects the row under the pointer and reads its id and status before
            // deciding whether to offer a menu.
            if (e.Button == MouseButtons.Right)
            {
                grid1.MultiSelect = false;
                row.Selected = true;

                akt_day_id = 0; try { akt_day_id = Convert.ToInt32(row.Cells["cv_day_id"].Value); } catch { };
                string it = ""; try { it = row.Cells["status"].Value.ToString();  } catch { };
                // The delete item is offered only in USER mode and only for rows not already
                // marked "DEL". Every other case shows a message instead.
                if(it != "DEL" && tryb == "USER" )
                {
                    ContextMenu cm = new ContextMenu();
                    MenuItem mi4 = new MenuItem();
                    // dk1_Click acts on the akt_day_id value set just above, so it deletes the row
                    // that was right-clicked.
                    mi4.Text = "Usuń zapis"; mi4.Click += new System.EventHandler(dk1_Click);
                    cm.MenuItems.Add(mi4);

                    cm.Show(grid2, new System.Drawing.Point(e.X, e.Y));
                }
                else { MessageBox.Show("Nie ma menu"); }
            }
            else
            {
                grid1.ContextMenu = null;
            }
        }
        /// <summary>
        /// Soft-deletes the record in akt_day_id. The row stays in the table with status "DEL", a
        /// timestamp in time_sks, and the current user's code in prac_sks. time_sks gets
        /// DateTime.Now formatted by the machine's culture. Execution errors are swallowed, and the
        /// history is always reloaded afterwards.
        /// </summary>
        private void dk1_Click(object sender, EventArgs e)
        {
            string strCon = "UPDATE CV_PRA_DAYS SET status='DEL', time_sks='" + DateTime.Now.ToString() + "', prac_sks=" + akt_user.kod.ToString() + " WHERE cv_day_id=" + akt_day_id.ToString();
            MySqlConnection conn = new MySqlConnection(cs);
            try { conn.Open(); } catch { };
            if (conn.State == ConnectionState.Open)
            {
                MySqlCommand cmd = new MySqlCommand(strCon, conn);
                try { cmd.ExecuteNonQuery(); } catch { };
            }
            conn.Close();
            ref_his();
        }

        /// <summary>
        /// In USER mode, gives rows with status "DEL" a gray background. If the status cell is
        /// missing or null, the row counts as not deleted.
        /// </summary>
        private void grid2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if(tryb == "USER")
            {
                bool del = false; try { del = grid2.Rows[e.RowIndex].Cells["status"].Value.ToString() == "DEL";  } catch { }
                if (del)
                {
                    grid2.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// Prints tb_prac. The static page state is reset first because page_prac_dr is static and
        /// carries the row position, page number and running count from one page to the next. If
        /// the print dialog is cancelled, nothing is printed. Pages are set to landscape.
        /// </summary>
        private void lista_pr_dr()
        {
            tbdr = tb_prac;
            all_lines = tbdr.Rows.Count;
            nr_linii = 0;
            nr_strony = 0;
            licz_porz = 0;

            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(page_prac_dr);

            PrintDialog printDialog1 = new PrintDialog();
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                pd.PrinterSettings = printDialog1.PrinterSettings;
                pd.DefaultPageSettings.Landscape = true;
                pd.Print();
            }
        }


        /// <summary>
        /// Draws one printed page per PrintPage call. Page geometry and font line heights are
        /// recomputed into static fields on every call, and draw_stat reads lh1 from them. The
        /// report header appears only on the first page; the column heading appears on every page.
        /// Each employee takes two text lines.
        /// </summary>
        private static void page_prac_dr(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            string cell;
            float y;

            // Usable width is the page width minus 50, and hg is the page height minus 35. The
            // footer is positioned from hg.
            hg = ev.PageBounds.Bottom - ev.PageBounds.Top - 35; wd = ev.PageBounds.Right - ev.PageBounds.Left - 50; tp = ev.PageBounds.Top; bt = ev.PageBounds.Bottom; lt = ev.PageBounds.Left;
            lh0 = f0.GetHeight(g); lh1 = f1.GetHeight(g); lh2 = f2.GetHeight(g); lh3 = f3.GetHeight(g); lh4 = f4.GetHeight(g);

            cell = "";
            y = tp + 10;

            // The counter is incremented before the test, so the first call numbers its page 1 and
            // draws the header.
            if (++nr_strony == 1)
            {
                y = cv_proc.draw_header(g, rek_par1, (int)lt, (int)y, f2, (int)lh1);
                y += 10;
                g.DrawString("LISTA PRACOWNIKÓW", f3b, Brushes.Black, lt, y, new StringFormat());
                g.DrawString(DateTime.Now.ToString().Substring(0, 16), f0, Brushes.Black, lt + wd, y, sf);
                y += (int)lh3 + 10;
            }

            y += 10;
            cell = "Lp."; g.DrawString(cell, f0, Brushes.Black, lt, y, new StringFormat());
            cell = "Kod"; g.DrawString(cell, f0, Brushes.Black, lt + 30, y, new StringFormat());
            cell = "Imię i nazwisko"; g.DrawString(cell, f0, Brushes.Black, lt + 60, y, new StringFormat());
            cell = "Login"; g.DrawString(cell, f0, Brushes.Black, lt + 200, y, new StringFormat());

            cell = "MGZ"; g.DrawString(cell, f0, Brushes.Black, lt + 300, y, new StringFormat());
            cell = "SRV"; g.DrawString(cell, f0, Brushes.Black, lt + 380, y, new StringFormat());
            cell = "SPS"; g.DrawString(cell, f0, Brushes.Black, lt + 460, y, new StringFormat());
            cell = "FTR"; g.DrawString(cell, f0, Brushes.Black, lt + 540, y, new StringFormat());
            cell = "CMV"; g.DrawString(cell, f0, Brushes.Black, lt + 620, y, new StringFormat());
            cell = "CRM"; g.DrawString(cell, f0, Brushes.Black, lt + 700, y, new StringFormat());
            cell = "KAS"; g.DrawString(cell, f0, Brushes.Black, lt + 780, y, new StringFormat());
            cell = "KSH"; g.DrawString(cell, f0, Brushes.Black, lt + 860, y, new StringFormat());

            cell = "Magazyny / Serwisy / Kasy"; g.DrawString(cell, f0, Brushes.Black, lt + 940, y, new StringFormat());
            cell = "Data ur."; g.DrawString(cell, f0, Brushes.Black, new PointF(lt + wd - 2, y), sf);

            y += (int)lh0 + 2;
            g.DrawLine(pn2, lt, y, lt + wd, y); y += 2;

            // Each separator sits 2 units left of a column start (300, 380 … 940), so the vertical
            // lines fall just before each status column and the final text column.
            int dif0 = 298;
            int dif1 = 378;
            int dif2 = 458;
            int dif3 = 538;
            int dif4 = 618;
            int dif5 = 698;
            int dif6 = 778;
            int dif7 = 858;
            int dif8 = 938;

            while (nr_linii < all_lines)
            {
                // Only the row's starting y is compared with the bottom margin, so a row that
                // starts just above it is still drawn at its full two-line height.
                if (y < ev.MarginBounds.Top + ev.MarginBounds.Height)
                {
                    DateTime data_ur = DateTime.MinValue;
                    bool archiw = tbdr.Rows[nr_linii]["archiw"].ToString() == "T";
                    try { data_ur = Convert.ToDateTime(tbdr.Rows[nr_linii]["data_ur"]); } catch { }
                    string imie = tbdr.Rows[nr_linii]["imie"].ToString();
                    string nazwisko = tbdr.Rows[nr_linii]["nazwisko"].ToString();
                    string folder = tbdr.Rows[nr_linii]["folder"].ToString();
                    int kod = Convert.ToInt32(tbdr.Rows[nr_linii]["kod"]);
                    string status = tbdr.Rows[nr_linii]["status"].ToString();
                    string login = tbdr.Rows[nr_linii]["login"].ToString();
                    string email = tbdr.Rows[nr_linii]["email"].ToString();
                    string komorka = tbdr.Rows[nr_linii]["komorka"].ToString();
                    string stat_MGZ = tbdr.Rows[nr_linii]["stat_MGZ"].ToString();
                    string stat_SRV = tbdr.Rows[nr_linii]["stat_SRV"].ToString();
                    string stat_SPS = tbdr.Rows[nr_linii]["stat_SPS"].ToString();
                    string stat_FTR = tbdr.Rows[nr_linii]["stat_FTR"].ToString();
                    string stat_CMV = tbdr.Rows[nr_linii]["stat_CMV"].ToString();
                    string stat_CRM = tbdr.Rows[nr_linii]["stat_CRM"].ToString();
                    string stat_KSH = tbdr.Rows[nr_linii]["stat_KSH"].ToString();
                    string stat_KAS = tbdr.Rows[nr_linii]["stat_KAS"].ToString();
                    string stat_KDR = tbdr.Rows[nr_linii]["stat_KDR"].ToString();
                    string nadzor = tbdr.Rows[nr_linii]["nadzor"].ToString();
                    string doradca_SRV = tbdr.Rows[nr_linii]["doradca_SRV"].ToString();
                    string mechanik_SRV = tbdr.Rows[nr_linii]["mechanik_SRV"].ToString();
                    string handlowiec_SPS = tbdr.Rows[nr_linii]["handlowiec_SPS"].ToString();
                    string magazynier = tbdr.Rows[nr_linii]["magazynier"].ToString();
                    string kasjer = tbdr.Rows[nr_linii]["kasjer"].ToString();
                    string ksiegowy = tbdr.Rows[nr_linii]["ksiegowy"].ToString();
                    string recepcja = tbdr.Rows[nr_linii]["recepcja"].ToString();
                    string kierowca = tbdr.Rows[nr_linii]["kierowca"].ToString();
                    // Builds a nine-slot role string. Each flag equal to "T" gives its letter,
                    // otherwise "-", and every slot is followed by a space. With only nadzor and
                    // kierowca set, the result is "N - - - - - - - S ".
                    string nad_org = ""; nad_org = (nadzor == "T" ? "N" : "-") + " "; nad_org += (doradca_SRV == "T" ? "D" : "-") + " ";
                    nad_org += (mechanik_SRV == "T" ? "M" : "-") + " "; nad_org += (handlowiec_SPS == "T" ? "H" : "-") + " "; nad_org += (magazynier == "T" ? "M" : "-") + " ";
                    nad_org += (kasjer == "T" ? "K" : "-") + " "; nad_org += (ksiegowy == "T" ? "K" : "-") + " "; nad_org += (recepcja == "T" ? "R" : "-") + " "; nad_org += (kierowca == "T" ? "S" : "-") + " ";

                    string mgz = tbdr.Rows[nr_linii]["magazyny"].ToString();
                    string srv = tbdr.Rows[nr_linii]["serwisy"].ToString();
                    string kasy = tbdr.Rows[nr_linii]["kasy"].ToString();

                    // The two discount values are printed on the second line at the SRV and SPS
                    // column boundaries, and only when nonzero. With format "#0.0", 5 prints as
                    // 5.0 followed by " %".
                    decimal rab_t = Convert.ToDecimal(tbdr.Rows[nr_linii]["rabat_t"]);
                    decimal rab_u = Convert.ToDecimal(tbdr.Rows[nr_linii]["rabat_u"]);

                    // licz_porz is not reset between pages, so the numbering runs continuously
                    // through the whole printout.
                    g.DrawString((++licz_porz).ToString() + ".", f1, Brushes.Black, lt + 3, y);
                    g.DrawString(kod.ToString(), f1, Brushes.Black, new PointF(lt + 50, y), sf);

                    g.DrawString(status, f1, Brushes.Black, new PointF(lt + 50, y + lh1), sf);

                    RectangleF rec = new RectangleF(lt + 60, y, 140, lh1);
                    // Archived employees get a light gray band behind their name.
                    if (archiw)
                    {
                        g.FillRectangle(Brushes.LightGray, rec);
                    }

                    cell = imie + " " + nazwisko; g.DrawString(cell, f1, Brushes.Black, rec);
                    g.DrawString(folder, f1, Brushes.Black, lt + 60, y + lh1);

                    g.DrawString(login, f1, Brushes.Black, lt + 200, y);

                    g.DrawString(nad_org, f1, Brushes.Black, new PointF(lt + 300 - 2, y + lh1), sf);

                    draw_stat(g, stat_MGZ, lt + 300, y);
                    if (rab_t != 0) { g.DrawString(rab_t.ToString("#0.0") + " %", f1, Brushes.Black, new PointF(lt + 380 - 2, y + lh1), sf); }
                    draw_stat(g, stat_SRV, lt + 380, y);
                    if (rab_u != 0) { g.DrawString(rab_u.ToString("#0.0") + " %", f1, Brushes.Black, new PointF(lt + 460 - 2, y + lh1), sf); }
                    draw_stat(g, stat_SPS, lt + 460, y);

                    draw_stat(g, stat_FTR, lt + 540, y);
                    draw_stat(g, stat_CMV, lt + 620, y);
                    draw_stat(g, stat_CRM, lt + 700, y);
                    draw_stat(g, stat_KAS, lt + 780, y);
                    draw_stat(g, stat_KSH, lt + 860, y);

                    g.DrawString(mgz, f1, Brushes.Black, lt + 940, y);
                    g.DrawString(srv, f1, Brushes.Black, lt + 940, y + lh1);
                    g.DrawString(kasy, f1, Brushes.Black, new PointF(lt + wd - 2, y + lh1), sf);

                    // A birth date that could not be converted stays DateTime.MinValue and is left
                    // out.
                    if (data_ur > DateTime.MinValue) { g.DrawString(data_ur.ToShortDateString(), f1, Brushes.Black, new PointF(lt + wd - 2, y), sf); }

                    g.DrawLine(pn0, lt + dif0, y + 2, lt + dif0, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif1, y + 2, lt + dif1, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif2, y + 2, lt + dif2, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif3, y + 2, lt + dif3, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif4, y + 2, lt + dif4, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif5, y + 2, lt + dif5, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif6, y + 2, lt + dif6, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif7, y + 2, lt + dif7, y + 2 * lh1 - 2);
                    g.DrawLine(pn0, lt + dif8, y + 2, lt + dif8, y + 2 * lh1 - 2);

                    // The next row starts two line heights plus 2 lower, below the separator drawn
                    // next.
                    y += 2 * (int)lh1 + 2;
                    g.DrawLine(pn0, lt, y, lt + wd, y);

                    // The row index advances only after a row is drawn. The row that stops the
                    // loop is not drawn on this page and starts the next one.
                    nr_linii++;
                }
                else
                {
                    break;
                }
            }

            // Every page gets a footer rule and its page number near hg.
            g.DrawLine(pn1, lt, hg - 15, lt + wd - 60, hg - 15);
            g.DrawString(" strona: " + nr_strony.ToString(), f0, Brushes.Black, new PointF(wd - 1, hg - 20), sf);

            // Setting HasMorePages to true makes the print system call this method again, and the
            // next call resumes at nr_linii. The last page instead gets a closing line under the
            // final row and the version text.
            if (nr_linii < all_lines)
            {
                ev.HasMorePages = true;
                return;
            }
            else
            {
                g.DrawLine(pn2, lt, y, lt + wd, y);
                g.DrawString("Obvavan-CV_CMV v." + ver, f0, Brushes.Gray, new PointF(wd - 1, hg - 10), sf);
            }
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Draws one status text in red inside a box 80 wide and two line heights tall at (x, y).
        /// MeasureString, limited to that size, gives the rectangle, and each side is clamped to
        /// the box. Longer text therefore wraps and is cut after two lines. It relies on f1 and lh1
        /// being set by page_prac_dr, and the local wd and hg hide the static fields of the same
        /// name.
        /// </summary>
        private static void draw_stat(Graphics g, string one_line, float x, float y)
        {
            float wd = 80;
            float hg = lh1 * 2;
            SizeF norm = new SizeF(wd, hg);
            SizeF size = g.MeasureString(one_line, f1, norm);
            RectangleF r1 = new RectangleF(x, y, (size.Width < wd ? size.Width : wd), (size.Height < hg ? size.Height : hg));
            g.DrawString(one_line, f1, Brushes.Red, r1);
        }

    }
}

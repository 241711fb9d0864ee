/*
 * Handles the employee form's image pickers, grid search, lock checkbox and two monthly work-time
 * printouts. The two link handlers load a photo or a signature image into shared fields, as raw
 * bytes, an extension, a size and a Base64 copy, and show a scaled preview. The search box
 * rebuilds a DataView filter over tb_prac, and the lock checkbox writes its state straight to
 * CV_PRA. czp_all and czp_one read the month chosen in dtp_prac, load SRV_RTC records into per-day
 * hour lists and then print pages. The page handlers run once per page and rely on static fields
 * (akt_rok, akt_mies, il_days, all_lines, nr_linii, nr_strony, licz_porz, tbdr), so these must be
 * set before Print is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using MySql.Data.MySqlClient;
using System.Data;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Collections.Generic;

namespace TALTAREL
{
    public partial class form_prc : Form
    {
        /// <summary>
        /// Lets the user choose a JPG, PNG or BMP photo and stores its bytes, extension, size and
        /// Base64 text in the akt_ fields, then previews it in pcb.
        /// </summary>
        private void lb_zdj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Pliki graficzne (JPG,PNG,BMP)|*.jpg;*.jpeg;*.png;*.bmp;";
            ofd.Title = "Znajdź zdjęcie pracownika";

            if(ofd.ShowDialog() == DialogResult.OK)
            {
                string filename = ofd.FileName;

                string ext1 = Path.GetExtension(filename);

                // Path.GetExtension returns the extension with its leading dot, such as ".png",
                // and this strips it so akt_ext holds "png".
                if(ext1.Substring(0, 1) == ".")
                {
                    ext1 = ext1.Substring(1, ext1.Length - 1);
                }

                // akt_bytes is cleared before the file check, so a vanished file leaves no bytes
                // from an earlier pick.
                akt_bytes = null;
                akt_ext = ext1;

                if (!File.Exists(filename))
                {
                    MessageBox.Show("Brak pliku...", filename);
                    return;
                }

                try
                {
                    try
                    {
                        // An IOException, such as a file locked by another process, ends the
                        // handler silently with akt_bytes still null and akt_l64 unchanged.
                        akt_bytes = File.ReadAllBytes(filename);
                    }
                    catch (IOException) { return; }
                    FileInfo fi1 = new FileInfo(filename);
                    akt_size = Convert.ToInt32(fi1.Length);

                    // akt_l64 stays empty for a zero-byte file; otherwise it holds the whole file
                    // as Base64.
                    akt_l64 = "";
                    if (akt_bytes.Length > 0)
                    {
                        akt_l64 = Convert.ToBase64String(akt_bytes);
                    }

                    // If the bytes are not a decodable image, FromStream throws and the outer
                    // catch swallows it, so the byte fields are already filled but the preview
                    // keeps its old image.
                    Image img1 = Image.FromStream(new MemoryStream(akt_bytes));
                    int w = pcb.Width;
                    int h = pcb.Height;

                    // The preview is produced by cv_proc.ScaleImage for the picture box's current
                    // width and height, so resizing pcb later does not rescale it.
                    pcb.Image = cv_proc.ScaleImage(img1, w, h);
                }
                catch (Exception) { }

            }

        }
        
        

        /// <summary>
        /// Same flow as the photo picker, but it accepts only PNG, writes the Base64 text to
        /// akt_l64f and previews in pcf; akt_bytes, akt_ext and akt_size are shared, so they
        /// describe whichever image was picked last.
        /// </summary>
        private void lb_fks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd = new OpenFileDialog();

            ofd.Filter = "Pliki graficzne (PNG)|*.png;";
            ofd.Title = "Znajdź plik z podpisem pracownika";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string filename = ofd.FileName;

                string ext1 = Path.GetExtension(filename);

                if (ext1.Substring(0, 1) == ".")
                {
                    ext1 = ext1.Substring(1, ext1.Length - 1);
                }

                // Resetting the shared akt_bytes here also drops bytes left by an earlier photo
                // pick.
                akt_bytes = null;
                akt_ext = ext1;

                if (!File.Exists(filename))
                {
                    MessageBox.Show("Brak pliku...", filename);
                    return;
                }

                try
                {
                    try
                    {
                        akt_bytes = File.ReadAllBytes(filename);
                    }
                    catch (IOException) { return; }
                    FileInfo fi1 = new FileInfo(filename);
                    akt_size = Convert.ToInt32(fi1.Length);

                    // akt_l64f is cleared before the length check, so an empty file leaves an
                    // empty signature string rather than the previous one.
                    akt_l64f = "";
                    if (akt_bytes.Length > 0)
                    {
                        akt_l64f = Convert.ToBase64String(akt_bytes);
                    }

                    Image img1 = Image.FromStream(new MemoryStream(akt_bytes));
                    int w = pcf.Width;
                    int h = pcf.Height;

                    pcf.Image = cv_proc.ScaleImage(img1, w, h);
                }
                catch (Exception) { }

            }

        }

        private void form_prc_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the employee grid's DataView on every keystroke, filtering tb_prac by code,
        /// surname prefix or substrings of first name, email, unit and notes.
        /// </summary>
        private void pole_seek_TextChanged(object sender, EventArgs e)
        {
            // Single quotes become backticks and backslashes become forward slashes before the
            // text enters the DataView filter expression.
            string sql1 = pole_seek.Text.Trim().Replace("'", "`").Replace("\\", "/");

            int kod1 = 0;
            // kod1 stays 0 when the text is not a whole number; Convert.ToInt32 throws on text
            // such as "abc" and the empty catch ignores it.
            try
            {
                kod1 = Convert.ToInt32(sql1);
            }
            catch { }

            // With an empty search box only rows with a non-empty surname are shown.
            string filt1 = "nazwisko<>''";

            // Example: typing "abc" gives the filter "kod=0 OR nazwisko LIKE 'abc%' OR imie LIKE
            // '%abc%' ..."; surname matches by prefix, while the other columns match anywhere in
            // the text.
            if (sql1.Length > 0)
            {
                string lk1 = cv_proc.like_esc(sql1);
                filt1 = "kod=" + kod1.ToString() + " ";
                filt1 += "OR nazwisko LIKE '" + lk1 + "%' ";
                filt1 += "OR imie LIKE '%" + lk1 + "%' ";
                filt1 += "OR email LIKE '%" + lk1 + "%' ";
                filt1 += "OR komorka LIKE '%" + lk1 + "%' ";
                filt1 += "OR uwagi LIKE '%" + lk1 + "%' ";
            }

            // get_lista's result decides the branch below: text containing "|" shows every row
            // unfiltered unless a positive numeric code was typed.
            string lst1 = get_lista();
            DataView dv1 = null;

            // A positive code, or a list string without "|", applies filt1; both branches sort by
            // surname.
            if (kod1 > 0 || lst1.Contains("|") == false)
            {
                dv1 = new DataView(tb_prac, filt1, "nazwisko ASC", DataViewRowState.CurrentRows);
            }
            else
            {
                dv1 = new DataView(tb_prac, "", "nazwisko ASC", DataViewRowState.CurrentRows);
            }

            grid1.DataSource = dv1;

        }

        /// <summary>
        /// Shows a locked employee in the blokada font and red, and an unlocked one in the normal
        /// font and black, then saves the state unless the form is read-only.
        /// </summary>
        private void ch_blok_CheckedChanged(object sender, EventArgs e)
        {
            if (ch_blok.Checked)
            {
                ch_blok.Font = blokada;
                ch_blok.ForeColor = Color.Red;
            }
            else
            {
                ch_blok.Font = normal;
                ch_blok.ForeColor = Color.Black;
            }

            // When show_only is true only the look changes and nothing is written to the database.
            if (show_only == false)
            {
                // Checked stores "T" in archiw and unchecked stores an empty string.
                string stat1 = ch_blok.Checked ? "T" : "";

                // Example: locking the employee with id 5 builds "UPDATE CV_PRA SET archiw='T',
                // smart_perm='', time_upd='...' WHERE cv_pra_id=5"; unlocking leaves smart_perm
                // untouched.
                string sql1 = "UPDATE CV_PRA SET archiw='" + stat1 + "', ";

                if (stat1 == "T")
                {
                    sql1 += "smart_perm='', ";
                }

                sql1 += "time_upd='" + DateTime.Now.ToString() + "' ";
                sql1 += "WHERE cv_pra_id=" + akt_prac_id.ToString();

                MySqlCommand cmd1;
                bool ok1 = false;
                // A failed Open is swallowed, and the State check below then skips the command, so
                // ok1 stays false and the user gets the error message.
                MySqlConnection con1 = new MySqlConnection(cs);
                try
                {
                    con1.Open();
                }
                catch
                {
                }
                if (con1.State == ConnectionState.Open)
                {

                    cmd1 = new MySqlCommand(sql1, con1);

                    try
                    {
                        cmd1.ExecuteNonQuery();
                        ok1 = true;
                    }
                    catch
                    {
                    }
                }

                con1.Close();

                // On failure the grid row rw is not updated, so the grid keeps showing the
                // previous archiw value.
                if (ok1 == false)
                {
                    MessageBox.Show("Nie udało się zapisać zmiany.", "Hm...");
                    return;
                }

                // The grid row is updated only after the database write succeeds, so the two stay
                // in step.
                rw.Cells["archiw"].Value = stat1;

                if (stat1 == "T")
                {
                    rw.Cells["smart_perm"].Value = "";
                }
            }
        }




        // DRUKOWANIE POPRAWNEJ LISTY
        void czp_all()
        {
            // Reads the year and month from dtp_prac; il_days, such as 28, 30 or 31, sets how many
            // day slots and printed columns are used.
            akt_rok = dtp_prac.Value.Year;
            akt_mies = dtp_prac.Value.Month;
            il_days = DateTime.DaysInMonth(akt_rok, akt_mies);

            //WCZYTAJ WSZYSTKICH PRACOWNIKOW (SQL KONWERTUJE NULL NA '')
            for (int n4 = 0; n4 < tb_prac.Rows.Count; n4++)
            {
                // Each employee row gets a fresh list holding one entry for order 999000, stored
                // in the row's lista column; only that entry collects hours in this report.
                godziny = new List<zlec_dni>();
                zlec_dni zd = new zlec_dni();
                zd.zlecenie = 999000;
                zd.dni_init(il_days);
                godziny.Add(zd);
                tb_prac.Rows[n4]["lista"] = godziny;
            }

            //WCZYTAJ DANE O CZASIE PRACY Z RCP
            {
                MySqlConnection con1 = new MySqlConnection(cs);
                // The query compares DATE(data_start) with the day before the first and the day
                // after the last, both excluded, so the whole chosen month is read.
                DateTime d1 = new DateTime(akt_rok, akt_mies, 1);
                DateTime d2 = new DateTime(akt_rok, akt_mies, il_days);

                try
                {
                    con1.Open();
                }
                catch
                {
                }
                if (con1.State == ConnectionState.Open)
                {
                    string sql1 = "SELECT * FROM SRV_RTC ";
                    sql1 += "WHERE DATE(data_start)>'" + d1.AddDays(-1).ToString("yyyy-MM-dd") + "' ";
                    sql1 += "AND DATE(data_start)<'" + d2.AddDays(1).ToString("yyyy-MM-dd") + "' ";
                    MySqlDataAdapter da2 = new MySqlDataAdapter(sql1, con1);

                    tb_rtc = new DataTable();
                    try
                    {
                        da2.Fill(tb_rtc);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm...");
                    }
                }
                else
                {
                    // Without a connection the report stops before printing; a failed Fill only
                    // shows a message and goes on with an empty or partial tb_rtc.
                    MessageBox.Show("Nie udało się połączyć z bazą danych.", "Hm...");
                    return;
                }

                con1.Close();

                // tb_real keeps one row per time record (mechanic, order, hours, start) alongside
                // the per-day totals.
                tb_real = new DataTable();

                tb_real.Columns.Add("mechanik", typeof(int));
                tb_real.Columns.Add("zlecenie", typeof(int));
                tb_real.Columns.Add("czas", typeof(decimal));
                tb_real.Columns.Add("dzien", typeof(DateTime));
                
                int ktr_m = 0;

                // Each SRV_RTC record is matched to its employee by kod = mechanik; a record with
                // no matching employee still goes into tb_real, but its hours are added to no list
                // because gdzs1 stays empty.
                for (int n8 = 0; n8 < tb_rtc.Rows.Count; n8++)
                {
                    DataRow row1 = tb_rtc.Rows[n8];

                    int zle1 = Convert.ToInt32(row1["zlecenie"]);
                    int mch1 = Convert.ToInt32(row1["mechanik"]);

                    List<zlec_dni> gdzs1 = new List<zlec_dni>();

                    DataRow[] ms1 = tb_prac.Select("kod=" + mch1.ToString());

                    if (ms1.Length > 0)
                    {
                        gdzs1 = (List<zlec_dni>)ms1[0]["lista"];
                    }

                    //uwaga skręcone ze starszym kodem, bo zobaczymy
                    if (ktr_m == 0 || mch1 == ktr_m)
                    {
                        // The end time is data_stop when it converts; a DBNull stop makes
                        // Convert.ToDateTime throw, so an open record started today ends at the
                        // current time and an open record from an earlier day counts zero minutes.
                        DateTime dt1 = Convert.ToDateTime(row1["data_start"]);
                        DateTime d3 = dt1;
                        if (dt1.Date == DateTime.Now.Date)
                        {
                            d3 = DateTime.Now;
                        }
                        try
                        {
                            d3 = Convert.ToDateTime(row1["data_stop"]);
                        }
                        catch
                        {
                            
                        }
                        // A record that runs past midnight is cut at 23:59:59 of its start day;
                        // for example a start at 22:00 with a stop at 02:00 the next day gives
                        // about 119.98 minutes, about 2.0 hours, all booked on the start day.
                        if (d3.Date > dt1.Date)
                        {
                            d3 = new DateTime(dt1.Year, dt1.Month, dt1.Day, 23, 59, 59);
                        }
                        decimal d4 = Convert.ToDecimal((d3 - dt1).TotalMinutes);

                        DataRow new_row = tb_real.NewRow();
                        new_row["mechanik"] = mch1;
                        new_row["zlecenie"] = zle1;
                        new_row["dzien"] = dt1;
                        new_row["czas"] = d4 / 60;
                        tb_real.Rows.Add(new_row);

                        // Hours go into the slot for the record's start day, index Day minus 1, so
                        // day 1 is index 0.
                        int dn1 = dt1.Day;

                        //w tej wersji tylko jedna opcja 999000
                        if(zle1 == 999000 && gdzs1.Count > 0)
                        {
                            gdzs1[0].lista[dn1 - 1] += d4/60;
                            
                        }

                        if (ms1.Length > 0)
                        {
                            ms1[0]["lista"] = gdzs1;
                        }

                    }

                }

            }

            // The print handler reads tbdr, so it must point at tb_prac before printing, and
            // all_lines and the counters must be reset for each new print run.
            tbdr = tb_prac; 

            all_lines = tbdr.Rows.Count;
            nr_linii = 0;
            nr_strony = 0;
            licz_porz = 0;

            PrintDocument pd = new PrintDocument();

            pd.PrintPage += new PrintPageEventHandler(page_prac_all);

            PrintDialog pdl = new PrintDialog();
            if (pdl.ShowDialog() == DialogResult.OK)
            {
                pd.PrinterSettings = pdl.PrinterSettings;
                // The page is forced to landscape, which the day columns need: 31 days end at
                // about 225 + 30 × 28 = 1065 units from the left edge.
                pd.DefaultPageSettings.Landscape = true;
                pd.Print();
            }

        }



        /// <summary>
        /// Draws one printed page of the all-employee report, continuing from nr_linii, and sets
        /// HasMorePages until every row of tbdr has been visited.
        /// </summary>
        static void page_prac_all(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            Graphics graph = ev.Graphics;
            // hg and wd are the page height and width less fixed margins; the footer and the
            // right-aligned columns are placed from them.
            hg = ev.PageBounds.Bottom - ev.PageBounds.Top - 35;
            wd = ev.PageBounds.Right - ev.PageBounds.Left - 50;
            tp = ev.PageBounds.Top;
            bt = ev.PageBounds.Bottom;
            lt = ev.PageBounds.Left;

            lh0 = f0.GetHeight(graph);
            lh1 = f1.GetHeight(graph);
            lh2 = f2.GetHeight(graph);
            lh3 = f3.GetHeight(graph);
            lh4 = f4.GetHeight(graph);

            String napis = "";
            float y = tp + 10;
            // nr_strony is incremented here, so the company header, title and print time appear
            // only on page 1, while later pages start with the column headings.
            if ((nr_strony += 1) == 1)
            {
                y = cv_proc.draw_header(graph, rek_par1, (int)lt, (int)y, f2, (int)lh1);
                y += 10;
                graph.DrawString("CZAS PRACY - " + miesiace[akt_mies-1] + " " + akt_rok, f3b, Brushes.Black, lt, y, new StringFormat());
                // The first 16 characters of the current date and time are drawn right-aligned at
                // the page's right edge through sf.
                graph.DrawString(DateTime.Now.ToString().Substring(0,16), f0, Brushes.Black, lt + wd, y, sf);
                y += (int)lh3;
                y += 10;
            }
            y += 10;

            napis = "Lp.";
            graph.DrawString(napis, f0, Brushes.Black, lt, y, new StringFormat());

            napis = "Kod";
            graph.DrawString(napis, f0, Brushes.Black, lt + 30, y, new StringFormat());

            napis = "Imię i nazwisko";
            graph.DrawString(napis, f0, Brushes.Black, lt + 60, y, new StringFormat());

            // Day columns start 225 units from the left edge and are 28 units wide; day n
            // (0-based) is drawn at lt + 225 + n × 28.
            int d_szer=225;
            int k_szer=28;

            for (int n1 = 0; n1 < il_days; n1++)
            {
                napis = (n1+1).ToString();
                graph.DrawString(napis, f0, Brushes.Black, lt + d_szer + (n1 * k_szer), y, new StringFormat());
            }


            napis = "Razem";
            graph.DrawString(napis, f0, Brushes.Black, lt + wd - 5, y, sf);

            y += (int)lh0 + 2;

            graph.DrawLine(pn2, lt, y, lt + wd, y);
            y += 2;



            // k1 places the divider just left of the first day column.
            int k1 = (int)lt + d_szer - (k_szer / 2) + 5;
            int k2 = 0;

            //przerywanie wydruku wcześniej
            while (nr_linii < all_lines && y < ev.MarginBounds.Top + ev.MarginBounds.Height)
            {
                // Rows are visited until all are used or y passes the bottom margin; each visited
                // row moves nr_linii on even when it is not printed, so skipped employees never
                // come back on later pages.
                string imie1 = tbdr.Rows[nr_linii]["imie"].ToString();
                string naz1 = tbdr.Rows[nr_linii]["nazwisko"].ToString();
                int kod1 = Convert.ToInt32(tbdr.Rows[nr_linii]["kod"]);
                string arch1 = tbdr.Rows[nr_linii]["archiw"].ToString();

                // The cast expects the List placed in the row's lista column by czp_all, and the
                // first entry holds the daily hours.
                List<zlec_dni> gdzs1 = (List<zlec_dni>)tbdr.Rows[nr_linii]["lista"];
                
                decimal suma1 = 0;

                //DZIENNIE RAPORTOWANIE PRACY W MIESIACU >=31 SZTUK
                for (int n3 = 0; n3 < il_days; n3++)
                {
                    // The first pass over the days only sums the month total for this row and
                    // draws its day dividers.
                    k2 = (int)lt+d_szer + (n3 * k_szer) + (k_szer / 2) + 5;

                    graph.DrawLine(pn0, lt+k2, y+1, lt+k2, y+lh1-1);

                    decimal dec = gdzs1[0].lista[n3];

                    suma1 += dec;

                }

                // Employees with code 0 or with no hours in the month are left out, and only
                // printed rows get a running number from licz_porz.
                if (kod1 > 0 && suma1 > 0)
                {
                    graph.DrawString((++licz_porz).ToString()+ ".", f1, Brushes.Black, lt+3, y);
                    graph.DrawString(kod1.ToString(), f1, Brushes.Black, new PointF(lt + 50, y), sf);

                    napis = imie1 + " " + naz1;

                    // The name is clipped to the 160 units between the name column and the day
                    // columns and to one line of height, so a long name cannot spill into the day
                    // cells.
                    float swd = d_szer - 60 - 5;
                    SizeF stm = new SizeF(swd, lh1);
                    SizeF ssz = graph.MeasureString(napis, f1, stm);
                    RectangleF srect1 = new RectangleF(lt + 60, y, ssz.Width < swd ? ssz.Width : swd, ssz.Height < lh1 ? ssz.Height : lh1);

                    graph.DrawString(napis, f1, Brushes.Black, srect1);

                    graph.DrawLine(pn0, lt + k1, y + 1, lt + k1, y + lh1 - 1);

                    for (int n3 = 0; n3 < il_days; n3++)
                    {
                        k2 = (int)lt+d_szer + (n3 * k_szer) + (k_szer / 2) + 5;

                        graph.DrawLine(pn0, lt + k2, y + 1, lt + k2, y + lh1 - 1);

                        decimal dec = gdzs1[0].lista[n3];
                        // Days with zero hours stay blank; other days show one decimal, so 2.25
                        // hours prints as "2.3" under .NET rounding.
                        if (dec != 0)
                        {
                            k2 = (int)lt+d_szer + (n3 * k_szer) + (k_szer / 2) + 3;
                            graph.DrawString(dec.ToString("#0.0"), f1, Brushes.Black, new PointF(k2, y), sf);
                        }


                    }

                    graph.DrawString(suma1.ToString("#0.0"), f1, Brushes.Black, new PointF(lt + wd - 3, y), sf);

                    y += (int)lh1 + 2;

                    // After every third printed employee a thin rule is drawn across the page to
                    // help the eye follow rows.
                    if (licz_porz % 3 == 0)
                    {
                        graph.DrawLine(pn0, lt, y, lt + wd, y);
                    }

                }

                nr_linii++;
            }

            napis = " strona: " + nr_strony;

            graph.DrawLine(pn1, lt, hg-15, lt + wd - 60, hg-15);
            graph.DrawString(napis, f0, Brushes.Black, new PointF(wd - 1, hg - 20), sf);


            // Another page is requested while rows remain; only the last page gets the closing
            // rule under the table and the version line.
            if (nr_linii < all_lines)
            {
                ev.HasMorePages = true;
            }
            else
            {
                graph.DrawLine(pn2, lt, y, lt + wd, y);

                graph.DrawString("Obvavan-CV_CMV v." + ver, f0, Brushes.Gray, new PointF(wd - 1, hg - 10), sf);

                ev.HasMorePages = false;
            }
        }


        /// <summary>
        /// Builds the one-person monthly work report for the user in ret_user, grouped by order,
        /// with daily hours, daily start-to-end ranges and comments, then prints it through
        /// page_prac_one.
        /// </summary>
        void czp_one(int ktr, bool sh_dts)
        {
            // show_dets is stored for the page handler to read while printing.
            show_dets = sh_dts;

            akt_rok = dtp_prac.Value.Year;
            akt_mies = dtp_prac.Value.Month;
            il_days = DateTime.DaysInMonth(akt_rok, akt_mies);

            godziny = new List<zlec_dni>();

            // godziny starts with one entry for each order code in zlecs, described by zlec_info,
            // so those orders appear even when no time was booked on them.
            for (int n1 = 0; n1 < zlecs.Length; n1++)
            {
                zlec_dni zd = new zlec_dni();
                zd.zlecenie = zlecs[n1];
                zd.dni_init(il_days);
                zd.zlec_opis = zlec_info(zlecs[n1]);

                godziny.Add(zd);
            }

            //WCZYTAJ DANE O CZASIE PRACY Z RCP
            {
                MySqlConnection con1 = new MySqlConnection(cs);
                DateTime d1 = new DateTime(akt_rok, akt_mies, 1);
                DateTime d2 = new DateTime(akt_rok, akt_mies, il_days);

                try
                {
                    con1.Open();
                }
                catch
                {
                }
                if (con1.State == ConnectionState.Open)
                {
                    // Time records are joined to their order, vehicle and customer so that each
                    // order line can be described by registration, model, version, body number and
                    // customer names; the LEFT JOINs keep records whose order has no match.
                    MySqlDataAdapter da2 = new MySqlDataAdapter(

                    "SELECT tr.*, tz.nr_rej, tz.data, tz.pozycja, tp.marka, tp.model, tp.wersja, tp.nr_nadwoz, tk.nazwa_1, tk.nazwa_2 "+
                    "FROM SRV_RTC tr "+
                    "LEFT JOIN SRV_ZLECENIA tz ON tz.zlecenie=tr.zlecenie "+
                    "LEFT JOIN SRV_POJAZDY tp ON tp.pozycja=tz.pozycja "+
                    "LEFT JOIN CV_ODB tk ON tk.kod=tz.nabywca "+
                    "WHERE DATE(data_start)>'"+d1.AddDays(-1).ToString("yyyy-MM-dd")+"' "+
                    "AND DATE(data_start)<'"+d2.AddDays(1).ToString("yyyy-MM-dd")+"' " +
                    "AND mechanik=" + ret_user.kod.ToString() + " ",con1);

                    tb_rtc = new DataTable();
                    try
                    {
                        da2.Fill(tb_rtc);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm...");
                    }

                    // Comments registered by the same user in the same month are read into tb_rtck
                    // and copied into tb_koms further down.
                    da2 = new MySqlDataAdapter(
                    "SELECT tr.* " +
                    "FROM SRV_RTC_KOM tr " +
                    "WHERE time_rej>'" + d1.AddDays(-1).ToString("yyyy-MM-dd") + "' " +
                    "AND time_rej<'" + d2.AddDays(1).ToString("yyyy-MM-dd") + "' " +
                    "AND prac_rej=" + ret_user.kod.ToString() + " ", con1);

                    tb_rtck = new DataTable();
                    try
                    {
                        da2.Fill(tb_rtck);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm...");
                    }

                    // tb_free receives this user's absence periods of kind 'P' that start and end
                    // inside the month.
                    da2 = new MySqlDataAdapter(
                    "SELECT kod, data_od, data_do, powod "+
                    "FROM CV_PRA_DAYS "+
                    "WHERE data_od>'"+d1.AddDays(-1).ToString("yyyy-MM-dd")+"' "+
                    "AND data_do<'"+d2.AddDays(1).ToString("yyyy-MM-dd")+"' "+
                    "AND kod=" + ret_user.kod.ToString() + " "+
                    "AND rodzaj='P' ",con1);

                    tb_free = new DataTable();
                    try
                    {
                        da2.Fill(tb_free);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm...");
                    }
                }
                else
                {
                    MessageBox.Show("Nie udało się połączyć z bazą danych.", "Hm...");
                    return;
                }

                con1.Close();

                // tb_real and tb_koms are rebuilt on each call, so they hold only the current
                // report's records.
                tb_real = new DataTable();

                tb_real.Columns.Add("mechanik", typeof(int));
                tb_real.Columns.Add("zlecenie", typeof(int));
                tb_real.Columns.Add("czynnosc", typeof(int));
                tb_real.Columns.Add("dzien", typeof(DateTime));
                tb_real.Columns.Add("czas", typeof(decimal));

                tb_koms = new DataTable();

                tb_koms.Columns.Add("mechanik", typeof(int));
                tb_koms.Columns.Add("zlecenie", typeof(int));
                tb_koms.Columns.Add("dzien", typeof(DateTime));
                tb_koms.Columns.Add("komentarz", typeof(string));


                // For each time record an existing godziny entry for the same order is reused;
                // otherwise a new entry described by the vehicle and customer is appended, so each
                // order appears once.
                for (int n8 = 0; n8 < tb_rtc.Rows.Count; n8++)
                {
                    DataRow row1 = tb_rtc.Rows[n8];

                    int zle1 = Convert.ToInt32(row1["zlecenie"]);
                    int mch1 = Convert.ToInt32(row1["mechanik"]);
                    int cyn = Convert.ToInt32(row1["czynnosc"]);

                    string mar1 = row1["marka"].ToString().Trim();
                    string mod1 = row1["model"].ToString().Trim();
                    string wer1 = row1["wersja"].ToString().Trim();
                    string nrj = row1["nr_rej"].ToString().Trim();
                    string nr_nad1 = row1["nr_nadwoz"].ToString().Trim();
                    string naz1 = row1["nazwa_1"].ToString().Trim();
                    string naz2 = row1["nazwa_2"].ToString().Trim();

                    string pojazd = "[" + nrj + "] " + mod1 + " " + wer1 + " [" + nr_nad1 + "] " + naz1 + " " + naz2;

                    zlec_dni zd = new zlec_dni();
                    zd.zlecenie = zle1;
                    zd.dni_init(il_days);
                    zd.zlec_opis = pojazd;

                    // Order codes from 999000 upward are described by zlec_info instead of the
                    // vehicle text.
                    if(zle1 >= 999000)
                    {
                        zd.zlec_opis = zlec_info(zle1);
                    }

                    bool ist1 = false;

                    for (int n7 = 0; n7 < godziny.Count; n7++)
                    {
                        if (godziny[n7].zlecenie == zle1)
                        {
                            zd = godziny[n7];
                            ist1 = true;
                            break;
                        }
                    }

                    if (ist1 == false)
                    {
                        godziny.Add(zd);
                    }

                    // The end time follows the same rules as in czp_all: data_stop when present,
                    // the current time for an open record started today, and a cut at 23:59:59
                    // when the stop falls on a later day.
                    DateTime dt1 = Convert.ToDateTime(row1["data_start"]);
                    DateTime d3 = dt1;
                    if (dt1.Date == DateTime.Now.Date)
                    {
                        d3 = DateTime.Now;
                    }
                    try
                    {
                        d3 = Convert.ToDateTime(row1["data_stop"]);
                    }
                    catch
                    {

                    }
                    if (d3.Date > dt1.Date)
                    {
                        d3 = new DateTime(dt1.Year, dt1.Month, dt1.Day, 23, 59, 59);
                    }
                    decimal d4 = Convert.ToDecimal((d3 - dt1).TotalMinutes);

                    int dn1 = dt1.Day;

                    // Hours accumulate per order and per start day, so two records on the same
                    // order and day add together.
                    zd.lista[dn1 - 1] += d4 / 60;

                    //aktualizajca przedziału godzin pracy

                    string hg_od = dt1.ToString("HH:mm");
                    // The day's range widens to the earliest start and the latest end; comparing
                    // "HH:mm" strings works because both use zero-padded 24-hour time, so "08:05"
                    // sorts before "14:30".
                    string hg_do = d3.ToString("HH:mm");

                    string h_od = zd.lista_od[dn1 - 1];
                    string h_do = zd.lista_do[dn1 - 1];

                    if (h_od.Length == 0 || hg_od.CompareTo(h_od) < 0)
                    {
                        h_od = hg_od;
                    }

                    if (h_do.Length == 0 || hg_do.CompareTo(h_do) > 0)
                    {
                        h_do = hg_do;
                    }

                    zd.lista_od[dn1 - 1] = h_od;
                    zd.lista_do[dn1 - 1] = h_do;

                    DataRow new_row = tb_real.NewRow();
                    new_row["mechanik"] = mch1;
                    new_row["zlecenie"] = zle1;
                    new_row["czynnosc"] = cyn;
                    new_row["dzien"] = dt1;
                    new_row["czas"] = d4 / 60;
                    tb_real.Rows.Add(new_row);


                }

                // Each comment row is copied with its order, author code and registration time; no
                // grouping by day happens here.
                for (int n8 = 0; n8 < tb_rtck.Rows.Count; n8++)
                {
                    DataRow row1 = tb_rtck.Rows[n8];

                    int zle1 = Convert.ToInt32(row1["zlecenie"]);
                    int mch1 = Convert.ToInt32(row1["prac_rej"]);

                    DateTime dt1 = Convert.ToDateTime(row1["time_rej"]);

                    string kom1 = row1["komentarz"].ToString();
                    


                    DataRow new_row = tb_koms.NewRow();
                    new_row["mechanik"] = mch1;
                    new_row["zlecenie"] = zle1;
                    new_row["dzien"] = dt1;
                    new_row["komentarz"] = kom1;
                    tb_koms.Rows.Add(new_row);


                }

                

            }

            // all_lines is the number of order entries, so page_prac_one pages through godziny
            // rather than through employee rows.
            all_lines = godziny.Count;
            nr_linii = 0;
            nr_strony = 0;
            licz_porz = 0;

            PrintDocument pd = new PrintDocument();

            pd.PrintPage += new PrintPageEventHandler(page_prac_one);

            PrintDialog pdl = new PrintDialog();
            if (pdl.ShowDialog() == DialogResult.OK)
            {
                pd.PrinterSettings = pdl.PrinterSettings;
                pd.DefaultPageSettings.Landscape = true;
                pd.Print();
            }

        }

    }
}

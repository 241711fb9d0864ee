/*
 * Prints two monthly reports for the form: a work-time sheet for one worker by order, and an
 * attendance list for all workers. It also shows a context menu for choosing which report to
 * print. lista_ob_dr reads the month's clock-in logs, service job times and absences from MySQL.
 * It sums hours per worker and day into a list stored in the "lista" column of tb_prac, sorts the
 * workers into tb_real/tbdr, and starts a PrintDocument whose static PrintPage handler,
 * page_prac_ob, draws them. Both page handlers keep their progress across calls in static fields
 * (nr_linii, nr_strony, licz_porz, all_lines), so these must be reset before each Print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Net.Mail;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using MySql.Data.MySqlClient;
using System.Drawing.Printing;


namespace TALTAREL
{
    public partial class form_prc:Form
    {
        /// <summary>
        /// PrintPage handler for one worker's work-time sheet, called once per page. It reads
        /// godziny (one zlec_dni per order, each with per-day hours and from/to times), tb_real,
        /// tb_koms and tb_free, which must be filled before printing starts, and it continues from
        /// nr_linii on every later page.
        /// </summary>
        static void page_prac_one(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            string txt;
            float yy;
            int tb, xxxx;
            // hg and wd are the page height and width less a margin; the footer is placed from hg,
            // and right-aligned items are anchored at lt + wd.
            hg = ev.PageBounds.Bottom - ev.PageBounds.Top - 35;
            wd = ev.PageBounds.Right - ev.PageBounds.Left - 50;
            tp = ev.PageBounds.Top;
            bt = ev.PageBounds.Bottom;
            lt = ev.PageBounds.Left;
            lh0 = f0.GetHeight(g);
            lh1 = f1.GetHeight(g);
            lh2 = f2.GetHeight(g);
            lh3 = f3.GetHeight(g);
            lh4 = f4.GetHeight(g);
            txt = "";
            yy = tp + 10;
            // nr_strony goes up on every call, so the header, title and absence list appear only
            // on the first page.
            if ((nr_strony = nr_strony + 1) == 1)
            {
                yy = cv_proc.draw_header(g, rek_par1, (int)lt, (int)yy, f2, (int)lh1);
                yy += 10;
                string s1 = "[" + ret_user.kod.ToString() + "] " + ret_user.imie + " " + ret_user.nazwisko;

                g.DrawString("CZAS PRACY - " + miesiace[akt_mies - 1] + " " + akt_rok.ToString() + " " + s1, f3b, Brushes.Black, lt, yy, new StringFormat());
                // Keeps the first 16 characters of the current culture's date-time text; a format
                // shorter than 16 characters would make Substring throw.
                g.DrawString(DateTime.Now.ToString().Substring(0, 16), f0, Brushes.Black, lt + wd, yy, sf);
                yy += (int)lh3;
                yy += 10;

                // Each absence prints as "from - to - reason". The codes UR, ZW and WS get their
                // own labels, and any other code prints as "inne przyczyny".
                if (tb_free.Rows.Count > 0)
                {
                    g.DrawString("Nieobecności", f2b, Brushes.Black, lt, yy, new StringFormat());
                    yy += lh2;
                    for (int i1 = 0; i1 < tb_free.Rows.Count; i1++)
                    {
                        DataRow dw = tb_free.Rows[i1];
                        DateTime da1 = Convert.ToDateTime(dw["data_od"]);
                        DateTime da2 = Convert.ToDateTime(dw["data_do"]);
                        string pw = dw["powod"].ToString();
                        string pw1 = da1.ToShortDateString() + " - " + da2.ToShortDateString() + " - " + (pw == "UR" ? "urlop" : pw == "ZW" ? "zwolnienie lekarskie" : pw== "WS" ? "wyjazd służbowy" : "inne przyczyny");
                        g.DrawString(pw1, f1, Brushes.Black, lt, yy, new StringFormat());
                        yy += lh1;
                    }
                    yy += 5;
                }
            }
            yy += 10;

            // dz is the x offset of the first day column and sz the width of each day. For
            // example, day 10's header sits at lt + 225 + 9 * 28 = lt + 477, and a 31-day month
            // ends at lt + 1065, which needs the landscape page.
            int dz = 225;
            int sz = 28;
            txt = "Lp.";
            g.DrawString(txt, f0, Brushes.Black, lt, yy, new StringFormat());
            txt = "Zlecenie";
            g.DrawString(txt, f0, Brushes.Black, lt + 30, yy, new StringFormat());
            txt = "Opis";
            g.DrawString(txt, f0, Brushes.Black, lt + 70, yy, new StringFormat());
            for (int i = 0; i < il_days; i++)
            {
                int i1 = i + 1;
                txt = i1.ToString();
                g.DrawString(txt, f0, Brushes.Black, lt + dz + i * sz, yy, new StringFormat());
            }
            txt = "Razem";
            g.DrawString(txt, f0, Brushes.Black, lt + wd - 5, yy, sf);
            yy += ((int)lh0) + 2;
            g.DrawLine(pn2, lt, yy, lt + wd, yy);
            yy += 2;

            // tb is the x of the separator left of day 1; with lt = 0 it is 225 - 14 + 5 = 216.
            tb = (int)lt + dz - sz / 2 + 5;

            // Rows are drawn while any remain and the top of the next row is above the bottom of
            // the margin area. The rows left over are printed on the next call, which starts at
            // nr_linii.
            while (nr_linii < all_lines && yy < (ev.MarginBounds.Top + ev.MarginBounds.Height))
            {
                zlec_dni zd = godziny[nr_linii];
                int zl = zd.zlecenie;

                // One heavier line goes above the first ordinary order (code below 999000), and
                // add_line is cleared so it is not drawn again until it is set once more.
                if (add_line && zd.zlecenie < 999000)
                {
                    g.DrawLine(pn1, lt, yy, lt + wd, yy);
                    yy++;
                    add_line = false;
                }

                // Rows.Clear first, so an order with no matching records does not show the
                // previous order's time records or comments in its detail section.
                one_zlec.Rows.Clear();
                DataRow[] rr = tb_real.Select("zlecenie=" + zl);
                if (rr.Length > 0)
                {
                    one_zlec = rr.CopyToDataTable();
                }

                one_lines = 0;
                one_koms.Rows.Clear();
                rr = tb_koms.Select("zlecenie=" + zl);
                if (rr.Length > 0)
                {
                    one_koms = rr.CopyToDataTable();
                }

                // one_lines and one_linesk are cursors through one_zlec and one_koms, used by the
                // detail section below.
                one_linesk = 0;

                g.DrawString((++licz_porz).ToString() + ".", f1, Brushes.Black, lt + 3, yy);
                g.DrawString(zl.ToString(), f1, Brushes.Black, new PointF(lt + 60, yy), sf);

                RectangleF rc;
                txt = zd.zlec_opis;
                // The description is clipped to one line of text and dz - 70 = 155 units of width
                // from lt + 65, so long text is cut off rather than running into the day columns.
                float ww = dz - 65 - 5;
                float hh = lh1;
                SizeF rz = new SizeF(ww, hh);
                SizeF ww1 = g.MeasureString(txt, f1, rz);
                rc = new RectangleF(lt + 65, yy, ww1.Width < ww ? ww1.Width : ww, ww1.Height < hh ? ww1.Height : hh);
                g.DrawString(txt, f1, Brushes.Black, rc);

                // Code 999000 is the worker's attendance row, and it is three lines tall: hours on
                // the first line, start time on the second and end time on the third.
                if (zl == 999000)
                {
                    g.DrawLine(pn0, lt + tb, yy + 1, lt + tb, yy + 3 * lh1 - 1);
                }
                else
                {
                    g.DrawLine(pn0, lt + tb, yy + 1, lt + tb, yy + lh1 - 1);
                }
                decimal wszys = 0;
                for (int pp = 0; pp < il_days; pp++)
                {
                    // Separator right of day pp. With lt = 0 it lies at 225 + 28 * pp + 14 + 5 =
                    // 244 + 28 * pp, and the day's value is anchored two units before it.
                    xxxx = (int)lt + dz + pp * sz + sz / 2 + 5;
                    if (zl == 999000)
                    {
                        g.DrawLine(pn0, lt + xxxx, yy + 1, lt + xxxx, yy + 3 * lh1 - 1);
                    }
                    else
                    {
                        g.DrawLine(pn0, lt + xxxx, yy + 1, lt + xxxx, yy + 1 * lh1 - 1);
                    }

                    decimal dd = zd.lista[pp];
                    string od = zd.lista_od[pp];
                    string du = zd.lista_do[pp];
                    // wszys adds up every day of the month for this order. For example, 7.5 h and
                    // 8.2 h give a total printed as "15.7".
                    wszys += dd;

                    // Days with no hours are left blank. Only the 999000 row also prints its
                    // from/to times in the two lines below the hours.
                    if (dd != 0)
                    {
                        xxxx = (int)lt + dz + pp * sz + sz / 2 + 3;
                        g.DrawString(dd.ToString("#0.0"), f1, Brushes.Black, new PointF(xxxx, yy), sf);
                        if (zl == 999000)
                        {
                            g.DrawString(od, f1, Brushes.Black, new PointF(xxxx + 1, yy + lh1), sf);
                            g.DrawString(du, f1, Brushes.Black, new PointF(xxxx + 1, yy + 2 * lh1), sf);
                        }
                    }
                }
                g.DrawString(wszys.ToString("#0.0"), f1, Brushes.Black, new PointF(lt + wd - 3, yy), sf);

                // The 999000 row moves down three line heights plus 2; every other order moves
                // down one line plus 2.
                if (zl == 999000)
                {
                    yy += ((int)lh1) * 2;
                }
                yy += ((int)lh1) + 2;

                // The detail section appears only in the extended version and only for orders that
                // have time records or comments. Each pass prints one time record at tb and one
                // comment at lt + 380 on the same line, and it runs until both lists are used up,
                // so the longer list sets the section's height.
                if (show_dets)
                {
                    if (one_zlec.Rows.Count > 0 || one_koms.Rows.Count > 0)
                    {
                        g.DrawLine(pn0, lt + tb, yy, lt + wd, yy);
                        while (one_lines < one_zlec.Rows.Count || one_linesk < one_koms.Rows.Count)
                        {
                            if (one_lines < one_zlec.Rows.Count)
                            {
                                int idd = Convert.ToInt32(one_zlec.Rows[one_lines]["zlecenie"]);
                                decimal czas = Convert.ToDecimal(one_zlec.Rows[one_lines]["czas"]);
                                DateTime kiedy = Convert.ToDateTime(one_zlec.Rows[one_lines]["dzien"]);
                                g.DrawString(kiedy.ToString() + " = " + czas.ToString("#0.00 h"), f1, Brushes.Black, lt + tb, yy);
                                one_lines++;
                            }
                            if (one_linesk < one_koms.Rows.Count)
                            {
                                int idd = Convert.ToInt32(one_koms.Rows[one_linesk]["zlecenie"]);
                                DateTime kiedy = Convert.ToDateTime(one_koms.Rows[one_linesk]["dzien"]);
                                string koms = one_koms.Rows[one_linesk]["komentarz"].ToString();

                                g.DrawString(kiedy.ToString()+" "+koms, f1, Brushes.Black, lt + 380, yy);
                                one_linesk++;
                            }
                            yy += (int)lh1 + 2;
                        }
                        g.DrawLine(pn0, lt, yy, lt + wd, yy);
                    }
                    else
                    {
                        g.DrawLine(pn0, lt, yy, lt + wd, yy);
                    }
                }
                else
                {
                    g.DrawLine(pn0, lt, yy, lt + wd, yy);
                }

                // The row counts as printed only here, after its detail lines, so a row is never
                // split between two pages.
                nr_linii++;
            }

            // The footer rule and page number are drawn on every page.
            g.DrawLine(pn1, lt, hg - 15, lt + wd - 60, hg - 15);
            g.DrawString(" strona: " + nr_strony.ToString(), f0, Brushes.Black, new PointF(wd - 1, hg - 20), sf);

            // While rows remain, the handler asks for another page and returns early, so the
            // closing line and the version text appear only on the last page.
            if (nr_linii < all_lines)
            {
                ev.HasMorePages = true;
                return;
            }

            g.DrawLine(pn2, lt, yy, lt + wd, yy);
            g.DrawString("Obvavan-TELRONEX v." + ver, f0, Brushes.Gray, new PointF(wd - 1, hg - 10), sf);
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Maps the reserved codes 999000–999023 to Polish labels; any other code returns "brak
        /// danych". Code 999000 is the same attendance code that page_prac_one treats specially.
        /// </summary>
        string zlec_info(int zl)
        {
            string txt = "";
            switch (zl)
            {
                case 999000: txt = "czas pracy"; break;
                case 999002: txt = "przerwa na papierosa"; break;
                case 999003: txt = "oczekiwanie na zlecenie"; break;
                case 999013: txt = "oczek.na zlecenie-odmowa"; break;
                case 999023: txt = "oczek.na zlec.-brak kwalifikacji"; break;
                case 999004: txt = "prace wskazane przez mistrza"; break;
                case 999005: txt = "śniadanie"; break;
                case 999006: txt = "pomoc stażystom i uczniom"; break;
                case 999007: txt = "reklamacje i poprawki"; break;
                case 999008: txt = "oczekiwanie na części"; break;
                case 999009: txt = "aktywne przyjęcie"; break;
                case 999001: txt = "aktywne wydanie"; break;
                case 999011: txt = "dojazd od-do klienta"; break;
                default: txt = "brak danych"; break;
            }
            return txt;
        }

        /// <summary>
        /// Turns the comma-separated codes in pole_seek into a filter string of six-digit codes,
        /// each followed by "|". For example, "12, 7" gives "000012|000007|".
        /// </summary>
        string get_lista()
        {
            string strx = pole_seek.Text.Trim();
            string strs = "";

            string[] pr_cod = strx.Split(new char[] { ',' });
            for(int i=0;i<pr_cod.Length;i++)
            {
                int kod = 0;
                try
                {
                    kod = Convert.ToInt32(pr_cod[i]);
                }
                catch { }
                // A piece that is not a number makes Convert throw; the exception is swallowed, so
                // kod stays 0 and that piece is skipped, as are zero and negative codes. Empty or
                // invalid input gives an empty string, which callers treat as "no filter".
                if (kod > 0)
                {
                    strs += kod.ToString("000000") + "|";
                }
            }
            return strs;
        }

        /// <summary>
        /// Builds and prints the attendance list for the month chosen in dtp_prac. sh_dts selects
        /// the detailed layout, with from/to times and hour totals, instead of "TAK" marks.
        /// </summary>
        void lista_ob_dr(bool sh_dts)
        {
            show_dets = sh_dts;

            akt_rok = dtp_prac.Value.Year;
            akt_mies = dtp_prac.Value.Month;
            il_days = DateTime.DaysInMonth(akt_rok, akt_mies);

            // Each worker gets a fresh list holding a single zlec_dni for code 999000, sized to
            // the days of the month; only element 0 is used later. godziny is replaced on every
            // pass, so afterwards it holds the last worker's list.
            for (int j = 0; j < tb_prac.Rows.Count; j++)
            {
                godziny = new List<zlec_dni>();
                zlec_dni one = new zlec_dni();
                one.zlecenie = 999000;
                one.dni_init(il_days);
                godziny.Add(one);
                tb_prac.Rows[j]["lista"] = godziny;
            }

            MySqlConnection conn = new MySqlConnection(cs);

            DateTime d1 = new DateTime(akt_rok, akt_mies, 1);
            DateTime d2 = new DateTime(akt_rok, akt_mies, il_days);

            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();

            // A failed open is swallowed. No query then runs, and dt and dt2 stay empty.
            try
            {
                conn.Open();
            }
            catch { }

            if (conn.State == System.Data.ConnectionState.Open)
            {
                string strs = "SELECT tl.*, tp.imie, tp.nazwisko ";
                strs += "FROM CV_PRA_LOG tl ";
                strs += "LEFT JOIN CV_PRA tp ON tp.kod=tl.kod ";
                // Strict bounds of the day before the 1st and the day after the last day select
                // every day of the month itself.
                strs += "WHERE DATE(tl.time_in)>@d_od AND DATE(tl.time_in)<@d_do ";
                MySqlDataAdapter da = new MySqlDataAdapter(strs, conn);
                da.SelectCommand.Parameters.AddWithValue("@d_od", d1.AddDays(-1).Date);
                da.SelectCommand.Parameters.AddWithValue("@d_do", d2.AddDays(1).Date);
                dt = new DataTable();
                try { da.Fill(dt); }
                catch (Exception ex) { MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm..."); }

                strs = "SELECT * FROM SRV_RTC ";
                strs += "WHERE DATE(data_start)>@d_od AND DATE(data_start)<@d_do ";
                da = new MySqlDataAdapter(strs, conn);
                da.SelectCommand.Parameters.AddWithValue("@d_od", d1.AddDays(-1).Date);
                da.SelectCommand.Parameters.AddWithValue("@d_do", d2.AddDays(1).Date);
                tb_rtc = new DataTable();
                try { da.Fill(tb_rtc); }
                catch (Exception ex) { MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm..."); }

                strs = "SELECT * FROM CV_PRA_DAYS ";
                // An overlap test: it picks every absence that starts on or before the last day
                // and ends on or after the 1st of the month.
                strs += "WHERE DATE(data_od)<@d_do AND DATE(data_do)>@d_od ";
                da = new MySqlDataAdapter(strs, conn);
                da.SelectCommand.Parameters.AddWithValue("@d_do", d2.AddDays(1).Date);
                da.SelectCommand.Parameters.AddWithValue("@d_od", d1.AddDays(-1).Date);
                dt2 = new DataTable();
                try { da.Fill(dt2); }
                catch (Exception ex) { MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm..."); }
            }
            conn.Close();

            string str_lista = get_lista();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                int kod = Convert.ToInt32(dr["kod"]);

                if (kod > 0)
                {
                    // An empty filter accepts every worker. Otherwise the worker's six-digit code
                    // must appear in the filter string.
                    if (str_lista.Length == 0 || str_lista.Contains(kod.ToString("000000")))
                    {
                        DateTime tim = Convert.ToDateTime(dr["time_in"]);
                        List<zlec_dni> listx = new List<zlec_dni>();

                        // A worker missing from tb_prac gets a throwaway list. Its hours are
                        // worked out but never stored, because the write-back below needs a
                        // matching row.
                        DataRow[] rows = tb_prac.Select("kod=" + kod.ToString());
                        if (rows.Length > 0)
                        {
                            listx = (List<zlec_dni>)rows[0]["lista"];
                        }
                        else
                        {
                            zlec_dni one = new zlec_dni();
                            one.dni_init(DateTime.DaysInMonth(tim.Year, tim.Month));
                            listx.Add(one);
                        }
                        // True when an absence of this worker covers the date of the session.
                        bool nieobecn = (dt2.Select("kod=" + kod.ToString() + " AND data_od<='" + tim.ToShortDateString() + "' AND data_do>='" + tim.ToShortDateString() + "'")).Length > 0;

                        int dzien = tim.Day;

                        if (listx.Count > 0)
                        {
                            DateTime time_in = Convert.ToDateTime(dr["time_in"]);
                            // time_out starts as time_in, and as now for a session that began
                            // today. A time_out column that cannot be converted, such as a
                            // database null, keeps that default, so an open session from an
                            // earlier day counts as zero.
                            DateTime time_out = time_in;
                            if (time_in.Date == DateTime.Now.Date)
                            {
                                time_out = DateTime.Now;
                            }
                            try
                            {
                                time_out = Convert.ToDateTime(dr["time_out"]);
                            }
                            catch { }
                            // A session that crosses midnight is cut at 23:59:59 of its start day.
                            // For example, 22:00 to 02:00 counts about 2 h on the first day and
                            // nothing on the next.
                            if (time_out.Date > time_in.Date)
                            {
                                time_out = new DateTime(time_in.Year, time_in.Month, time_in.Day, 23, 59, 59);
                            }
                            TimeSpan ts = time_out - time_in;
                            decimal used = (decimal)ts.TotalMinutes;
                            // On an absence day the hours are set to 0 rather than added, which
                            // also wipes hours already added that day from the log. Service job
                            // times added later still count.
                            if (nieobecn)
                            {
                                listx[0].lista[dzien - 1] = 0;
                            }
                            else
                            {
                                listx[0].lista[dzien - 1] += used / (decimal)60.0;
                            }

                            string xx1 = time_in.ToString("HH:mm");
                            string xx2 = time_out.ToString("HH:mm");

                            string ss1 = listx[0].lista_od[dzien - 1];
                            string ss2 = listx[0].lista_do[dzien - 1];

                            // Zero-padded 24-hour "HH:mm" text compares in time order, so the day
                            // keeps its earliest start and latest end. For example, 07:30–12:00
                            // and 12:30–15:45 give 07:30 / 15:45 and 4.5 + 3.25 = 7.75 h.
                            if (ss1.Length == 0 || xx1.CompareTo(ss1) < 0)
                            {
                                ss1 = xx1;
                            }

                            if (ss2.Length == 0 || xx2.CompareTo(ss2) > 0)
                            {
                                ss2 = xx2;
                            }

                            listx[0].lista_od[dzien - 1] = ss1;
                            listx[0].lista_do[dzien - 1] = ss2;
                        }

                        if (rows.Length > 0)
                        {
                            rows[0]["lista"] = listx;
                        }
                    }
                }
            }

            // A second pass adds service job times from SRV_RTC under the mechanic's code, with no
            // absence check. A day's hours and from/to times therefore cover both sources
            // together.
            for (int i = 0; i < tb_rtc.Rows.Count; i++)
            {
                DataRow dr = tb_rtc.Rows[i];
                int kod = Convert.ToInt32(dr["mechanik"]);

                if (kod > 0)
                {
                    if (str_lista.Length == 0 || str_lista.Contains(kod.ToString("000000")))
                    {
                        DateTime tim_in = Convert.ToDateTime(dr["data_start"]);

                        DateTime tim_out = tim_in;
                        if (tim_in.Date == DateTime.Now.Date)
                        {
                            tim_out = DateTime.Now;
                        }
                        try
                        {
                            tim_out = Convert.ToDateTime(dr["data_stop"]);
                        }
                        catch { }
                        if (tim_out.Date > tim_in.Date)
                        {
                            tim_out = new DateTime(tim_in.Year, tim_in.Month, tim_in.Day, 23, 59, 59);
                        }
                        TimeSpan ts = tim_out - tim_in;
                        decimal used = (decimal)ts.TotalMinutes;

                        List<zlec_dni> listx = new List<zlec_dni>();

                        DataRow[] rows = tb_prac.Select("kod=" + kod.ToString());
                        if (rows.Length > 0)
                        {
                            listx = (List<zlec_dni>)rows[0]["lista"];
                        }
                        else
                        {
                            zlec_dni one = new zlec_dni();
                            one.dni_init(DateTime.DaysInMonth(tim_in.Year, tim_in.Month));
                            listx.Add(one);
                        }

                        int dzien = tim_in.Day;

                        if (listx.Count > 0)
                        {
                            listx[0].lista[dzien - 1] += used / (decimal)60.0;

                            string xx1 = tim_in.ToString("HH:mm");
                            string xx2 = tim_out.ToString("HH:mm");

                            string ss1 = listx[0].lista_od[tim_in.Day - 1];
                            string ss2 = listx[0].lista_do[tim_in.Day - 1];

                            if (ss1.Length == 0 || xx1.CompareTo(ss1) < 0)
                            {
                                ss1 = xx1;
                            }

                            if (ss2.Length == 0 || xx2.CompareTo(ss2) > 0)
                            {
                                ss2 = xx2;
                            }

                            listx[0].lista_od[tim_in.Day - 1] = ss1;
                            listx[0].lista_do[tim_in.Day - 1] = ss2;
                        }

                        if (rows.Length > 0)
                        {
                            rows[0]["lista"] = listx;
                        }
                    }
                }
            }

            // Workers are sorted by surname into tb_real, and tbdr is the table page_prac_ob
            // reads. The counters are reset here because the static page handler carries them from
            // page to page.
            DataView view = tb_prac.DefaultView;
            view.Sort = "nazwisko";
            tb_real = view.ToTable();

            tbdr = tb_real;
            all_lines = tbdr.Rows.Count;
            nr_linii = 0;
            nr_strony = 0;
            licz_porz = 0;

            // Printing happens only if the dialog is confirmed. Landscape is set so that 31 day
            // columns fit across the page.
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(page_prac_ob);
            PrintDialog dialog = new PrintDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pd.PrinterSettings = dialog.PrinterSettings;
                pd.DefaultPageSettings.Landscape = true;
                pd.Print();
            }
        }
        

        /// <summary>
        /// PrintPage handler for the attendance list. It prints one row per worker in tbdr with a
        /// worked day mark or from/to times for each day, then a total of days and, in detail mode,
        /// hours.
        /// </summary>
        static void page_prac_ob(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            string txt;
            float yy;
            int tb, xxxx;
            hg = ev.PageBounds.Bottom - ev.PageBounds.Top - 35;
            wd = ev.PageBounds.Right - ev.PageBounds.Left - 50;
            tp = ev.PageBounds.Top;
            bt = ev.PageBounds.Bottom;
            lt = ev.PageBounds.Left;
            lh0 = f0.GetHeight(g);
            lh1 = f1.GetHeight(g);
            lh2 = f2.GetHeight(g);
            lh3 = f3.GetHeight(g);
            lh4 = f4.GetHeight(g);
            txt = "";
            yy = tp + 10;
            if ((nr_strony = nr_strony + 1) == 1)
            {
                yy = cv_proc.draw_header(g, rek_par1, (int)lt, (int)yy, f2, (int)lh1);
                yy += 10;
                g.DrawString("LISTA OBECNOŚCI - "+ miesiace[akt_mies-1]+ " "+ akt_rok.ToString(), f3b, Brushes.Black, lt, yy, new StringFormat());
                g.DrawString(DateTime.Now.ToString().Substring(0, 16), f0, Brushes.Black, lt + wd, yy, sf);
                yy += (int)lh3;
                yy += 10;
            }
            yy += 10;

            int dz = 225;
            int sz = 28;

            txt = "Lp.";
            g.DrawString(txt, f0, Brushes.Black, lt, yy, new StringFormat());
            txt = "Kod";
            g.DrawString(txt, f0, Brushes.Black, lt + 30, yy, new StringFormat());
            txt = "Imię i nazwisko";
            g.DrawString(txt, f0, Brushes.Black, lt + 60, yy, new StringFormat());
            for (int i = 0; i < il_days; i++)
            {
                int i1 = i + 1;
                txt = i1.ToString();
                g.DrawString(txt, f0, Brushes.Black, lt + dz + i * sz, yy, new StringFormat());
            }
            txt = "Razem";
            g.DrawString(txt, f0, Brushes.Black, lt + wd - 5, yy, sf);
            yy += ((int)lh0) + 2;
            g.DrawLine(pn2, lt, yy, lt + wd, yy);
            yy += 2;

            tb = (int)lt + dz - sz / 2 + 5;

            // Same paging rule as the work-time sheet: rows continue from nr_linii until the
            // margin bottom is reached.
            while(nr_linii<all_lines && yy < (ev.MarginBounds.Top + ev.MarginBounds.Height))
            {
                string imie = tbdr.Rows[nr_linii]["imie"].ToString();
                string naz = tbdr.Rows[nr_linii]["nazwisko"].ToString();
                int kodzik = Convert.ToInt32(tbdr.Rows[nr_linii]["kod"]);
                string archiw = tbdr.Rows[nr_linii]["archiw"].ToString();
                List<zlec_dni> lista = (List<zlec_dni>)tbdr.Rows[nr_linii]["lista"];

                decimal wszys = 0;
                decimal dniz = 0;

                // The first pass over the days sums the hours and the worked days and draws the
                // separators. It runs even for a worker who is skipped next; yy does not move
                // then, so the next printed row is drawn at the same height.
                for (int i = 0; i < il_days; i++)
                {
                    xxxx = (int)lt + dz + i * sz + sz / 2 + 5;
                    if (show_dets)
                    {
                        g.DrawLine(pn0, lt + xxxx, yy + 1, lt + xxxx, yy + 2 * lh1 - 1);
                    }
                    else
                    {
                        g.DrawLine(pn0, lt + xxxx, yy + 1, lt + xxxx, yy + 1 * lh1 - 1);
                    }

                    decimal dd = lista[0].lista[i];
                    wszys += dd;
                    // Only days with positive hours count, so absence days set to zero add nothing
                    // to dniz.
                    dniz += (dd > 0) ? 1 : 0;
                }

                // Workers with a non-positive code or no worked days are skipped and use up no
                // ordinal number.
                if (kodzik > 0 && dniz > 0)
                {
                    g.DrawString((++licz_porz).ToString() + ".", f1, Brushes.Black, lt + 3, yy);
                    g.DrawString(kodzik.ToString(), f1, Brushes.Black, new PointF(lt + 50, yy), sf);
                    txt = imie + " " + naz;
                    float ww = dz - 60 - 5;
                    float hh = lh1;
                    SizeF rz = new SizeF(ww, hh);
                    SizeF ww1 = g.MeasureString(txt, f1, rz);
                    RectangleF rc = new RectangleF(lt + 60, yy, ww1.Width < ww ? ww1.Width : ww, ww1.Height < hh ? ww1.Height : hh);
                    g.DrawString(txt, f1, Brushes.Black, rc);

                    if (show_dets)
                    {
                        g.DrawLine(pn0, lt + tb, yy + 1, lt + tb, yy + 2 * lh1 - 1);
                    }
                    else
                    {
                        g.DrawLine(pn0, lt + tb, yy + 1, lt + tb, yy + 1 * lh1 - 1);
                    }

                    for (int i = 0; i < il_days; i++)
                    {
                        xxxx = (int)lt + dz + i * sz + sz / 2 + 5;
                        g.DrawLine(pn0, lt + xxxx, yy + 1, lt + xxxx, yy + 1 * lh1 - 1);

                        decimal dd = lista[0].lista[i];
                        string od = lista[0].lista_od[i];
                        string du = lista[0].lista_do[i];

                        if (dd != 0)
                        {
                            xxxx = (int)lt + dz + i * sz + sz / 2 + 3;

                            // In detail mode the start time goes on the first line and the end
                            // time on the second; otherwise the cell just shows "TAK".
                            if (show_dets)
                            {
                                g.DrawString(od, f1, Brushes.Black, new PointF(xxxx + 1, yy), sf);
                                g.DrawString(du, f1, Brushes.Black, new PointF(xxxx + 1, yy + lh1), sf);
                            }
                            else
                            {
                                g.DrawString("TAK", f1, Brushes.Black, new PointF(xxxx, yy), sf);
                            }
                        }
                    }
                    // The totals are rounded to whole numbers. For example, 21 days and 168.4 h
                    // print as "21 dni" and "168 h".
                    g.DrawString(dniz.ToString("#0 dni"), f1, Brushes.Black, new PointF(lt + wd - 3, yy), sf);
                    if (show_dets)
                    {
                        g.DrawString(wszys.ToString("#0 h"), f1, Brushes.Black, new PointF(lt + wd - 3, yy + lh1), sf);
                    }
                    yy += ((int)lh1) + 2;

                    if (show_dets)
                    {
                        yy += (int)lh1;
                    }

                    // In the simple layout a rule follows every third printed row (3rd, 6th, …);
                    // in detail mode it follows every row.
                    if (licz_porz % 3 == 0 || show_dets)
                    {
                        g.DrawLine(pn0, lt, yy, lt + wd, yy);
                    }
                }

                nr_linii++;
            }

            g.DrawLine(pn1, lt, hg - 15, lt + wd - 60, hg - 15);
            g.DrawString(" strona: " + nr_strony.ToString(), f0, Brushes.Black, new PointF(wd - 1, hg - 20), sf);

            if (nr_linii < all_lines)
            {
                ev.HasMorePages = true;
                return;
            }

            g.DrawLine(pn2, lt, yy, lt + wd, yy);
            g.DrawString("Obvavan-TELRONEX v." + ver, f0, Brushes.Gray, new PointF(wd - 1, hg - 10), sf);
            ev.HasMorePages = false;
        }

        /// <summary>
        /// Any mouse button on bt_dr opens the print menu at the click point for the current
        /// worker, akt_prac.
        /// </summary>
        private void bt_dr_MouseDown(object sender, MouseEventArgs e)
        {
            dr_menu(bt_dr, e.X, e.Y, akt_prac, akt_prac_op);
        }
        
        /// <summary>
        /// Each item's Tag begins with prc padded to eight digits, and the worker-specific items
        /// append ops directly after it. For example, prc 42 with ops "ABC" gives "00000042ABC".
        /// The handlers read the code back from the first eight characters, so that fixed width
        /// must be kept.
        /// </summary>
        void dr_menu(Control ctrl, int x, int y, int prc, string ops)
        {
            ContextMenu cm = new ContextMenu();
            MenuItem item;

            item = new MenuItem();
            item.Text = "Czas pracy - wszyscy";
            item.Tag = prc.ToString("00000000");
            item.Click += new EventHandler(ld1_Click);
            cm.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "Czas pracy - " + ops;
            item.Tag = prc.ToString("00000000") + "" + ops;
            item.Click += new EventHandler(ld2_Click);
            cm.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "Czas pracy - " + ops + " (wersja rozszerzona)" ;
            item.Tag = prc.ToString("00000000") + "" + ops;
            item.Click += new EventHandler(ld3_Click);
            cm.MenuItems.Add(item);

            // "-" adds a separator between the work-time items and the attendance items.
            cm.MenuItems.Add("-");

            item = new MenuItem();
            item.Text = "Lista obecności uproszczona";
            item.Tag = prc.ToString("00000000");
            item.Click += new EventHandler(ld4_Click);
            cm.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "Lista obecności z godzinami od-do";
            item.Tag = prc.ToString("00000000");
            item.Click += new EventHandler(ld5_Click);
            cm.MenuItems.Add(item);

            item = new MenuItem();
            item.Text = "Lista pracowników";
            item.Tag = prc.ToString("00000000");
            item.Click += new EventHandler(ld6_Click);
            cm.MenuItems.Add(item);

            cm.Show(ctrl, new Point(x, y));
        }

        /// <summary>
        /// The code is parsed from the Tag, but czp_all is called without it.
        /// </summary>
        private void ld1_Click(object sender, System.EventArgs e)
        {
            int kl = Convert.ToInt32(((MenuItem)sender).Tag.ToString().Substring(0, 8));
            czp_all();
        }

        private void ld2_Click(object sender, System.EventArgs e)
        {
            int kl = Convert.ToInt32(((MenuItem)sender).Tag.ToString().Substring(0, 8));
            czp_one(kl, false);
        }

        /// <summary>
        /// Same as ld2_Click except that czp_one receives true, matching the "wersja rozszerzona"
        /// menu item.
        /// </summary>
        private void ld3_Click(object sender, System.EventArgs e)
        {
            int kl = Convert.ToInt32(((MenuItem)sender).Tag.ToString().Substring(0, 8));
            czp_one(kl, true);
        }
    }
}

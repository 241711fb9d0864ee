/*
 * Exercises the schedule, visit, order, patient and consent-card windows against the t_proc
 * database. A static flag makes only the first test to run load demo data, so later tests reuse
 * that data along with any changes earlier tests left. Visits are found in the schedule by patient
 * surname and handlers are invoked by name. Dialogs are answered through okna, either by handlers
 * registered with gdy or by its odpowiedz value. Two tests use the desktop: one waits for a
 * printed PDF file, and one sends a real right-click with xdotool and watches for menu windows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    /// <summary>
    /// Grafik, wizyta, zlecenie, pacjenci i karta zgód (procedury cv_proc) przez okna programu.
    /// Baza t_proc z danymi demo (lekarz 1 = zalogowany 0000, jego wizyty dziś).
    /// </summary>
    public class proc
    {
        const string baza = "t_proc";
        /// <summary>
        /// Shared by all tests of the class for the life of the test process.
        /// </summary>
        static bool demo = false;

        static Form_KLINIKA start(okna ok)
        {
            // The first call passes true and clicks the demo-data link; later calls pass false and
            // skip it, so test order decides which data each test sees.
            Form_KLINIKA f = program.start(baza, !demo);
            if (!demo) program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
            demo = true;
            Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            return f;
        }

        /// <summary>panel wizyty pacjenta w grafiku</summary>
        static Panel wizyta(Control c, string nazwisko)
        {
            // Matches the visit panel by the surname in its CV_wizyta Tag.
            return (Panel)program.szukaj(c, x => x is Panel && x.Tag is CV_wizyta && ((CV_wizyta)x.Tag).pacjent.nazwisko == nazwisko);
        }

        [Fact]
        public void grafik_pokazuje_wizyte_w_kolorze_stanowiska_ze_zgodami_pacjenta()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                // Consents are set first so the schedule built afterwards carries them in the
                // visit's patient object.
                program.sql(baza, "UPDATE CV_PACJENT SET zgoda_Z1='T', zgoda_Z2='N' WHERE nazwisko='Szachrajka'");
                Form_grafik g = program.grafik(f);
                Panel p = wizyta(g, "Szachrajka");
                Assert.NotNull(p);
                // The station colour is expected as RGB 255,255,0 and is compared through ToArgb,
                // so a named and an unnamed colour with the same value count as equal.
                Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), p.BackColor.ToArgb());
                Assert.Equal("T", ((CV_wizyta)p.Tag).pacjent.zgoda_Z1);
                g.Close();
            }
        }

        [Fact]
        public void lekarz_aktywuje_wizyte_i_otwiera_okno_zlecenia()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                Form_grafik g = program.grafik(f);
                Panel p = wizyta(g, "Szachrajka");
                MouseEventArgs lewy = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                // The first left click is answered Yes to activate the visit; the form_zlecenie
                // handler is registered only afterwards, for the second click that opens the
                // order.
                ok.odpowiedz = DialogResult.Yes;
                program.wywolaj(g, "pn_wizyta_MouseClick", p, lewy);
                string nr = "", pacjent = "", lekarz = "";
                ok.gdy("form_zlecenie", z =>
                {
                    nr = program.pole<Label>(z, "lab_zlecenie").Text;
                    pacjent = program.pole<TextBox>(z, "tb_nazwisko").Text;
                    lekarz = program.pole<Label>(z, "lab_lekarz").Text;
                    z.Close();
                });
                program.wywolaj(g, "pn_wizyta_MouseClick", p, lewy);
                // The order number shown must equal the CV_ZLECENIA row created for this visit's
                // guid.
                Assert.Equal(program.sql1(baza, "SELECT zlecenie FROM CV_ZLECENIA WHERE guid='" + ((CV_wizyta)p.Tag).guid + "'").ToString(), nr);
                Assert.Equal("Szachrajka", pacjent);
                Assert.Equal("[1] Czerwony Kapturek", lekarz);
                g.Close();
            }
        }

        [Fact]
        public void edycja_wizyty_z_grafika_kolory_stanowisk_i_pesel()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                Form_grafik g = program.grafik(f);
                MenuItem mi = new MenuItem();
                mi.Tag = wizyta(g, "Polskęzbaw").Tag;
                Color st1 = Color.Empty, pesel = Color.Empty;
                ok.gdy("form_wizyta", w =>
                {
                    st1 = program.pole<RadioButton>(w, "rbc_1").BackColor;
                    // Typing 44051401358 as PESEL must turn the box red, and the station 1 radio
                    // must use the same yellow as the schedule.
                    program.pole<TextBox>(w, "tb_pesel").Text = "44051401358";
                    pesel = program.pole<TextBox>(w, "tb_pesel").BackColor;
                    w.Close();
                });
                program.wywolaj(g, "dk1_Click", mi, EventArgs.Empty);
                Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), st1.ToArgb());
                // Color.Red is compared with Color.Equals, so the control must hold that named
                // colour, not just the same ARGB value.
                Assert.Equal(Color.Red, pesel);
                g.Close();
            }
        }

        [Fact]
        public void nowy_pacjent_pesel_sprawdzany_przy_wpisywaniu_i_zapisany()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                Color zly = Color.Empty, dobry = Color.Empty;
                ok.gdy("form_pcj", w =>
                {
                    program.wywolaj(w, "bt_new_Click", w, EventArgs.Empty);
                    program.pole<TextBox>(w, "tb_imie").Text = "Jan";
                    program.pole<TextBox>(w, "tb_nazwisko").Text = "Peselowy";
                    TextBox pes = program.pole<TextBox>(w, "tb_pes");
                    // 44051401358 must turn the box red and 44051401359 must not; the patient is
                    // then saved with the second number.
                    pes.Text = "44051401358";
                    zly = pes.BackColor;
                    pes.Text = "44051401359";
                    dobry = pes.BackColor;
                    program.wywolaj(w, "bt_save_Click", w, EventArgs.Empty);
                    w.Close();
                });
                program.wywolaj(f, "bt_pacjent_Click", f, EventArgs.Empty);
                Assert.Equal(Color.Red, zly);
                Assert.NotEqual(Color.Red, dobry);
                Assert.Equal("Peselowy", program.sql1(baza, "SELECT nazwisko FROM CV_PACJENT WHERE pesel='44051401359'"));
            }
        }

        [Fact]
        public void karta_zgod_z_grafika_drukowana_do_pdf()
        {
            // drukarka PDF (cups-pdf, domyślna) zapisuje wydruki w ~/PDF
            string pdf = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Files are counted first, so only a file added by this test satisfies the final wait.
            int bylo = Directory.Exists(pdf) ? Directory.GetFiles(pdf).Length : 0;
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                Form_grafik g = program.grafik(f);
                MenuItem mi = new MenuItem();
                mi.Tag = wizyta(g, "Kłamczuszek").Tag;
                // Yes answers the printout question, and the DialogForm handler presses OK in the
                // print dialog.
                ok.odpowiedz = DialogResult.Yes;
                // okno PrintDialog (pod Mono: DialogForm) - przycisk OK
                ok.gdy("DialogForm", d => ((Button)program.szukaj(d, x => x is Button && x.Text == "OK")).PerformClick());
                program.wywolaj(g, "dk5_Click", mi, EventArgs.Empty);
                Assert.Contains(ok.komunikaty, k => k.StartsWith("Wydrukować kartę zgód"));
                // time_rdr must be set on the patient once the card is printed.
                Assert.NotEqual(DBNull.Value, program.sql1(baza, "SELECT time_rdr FROM CV_PACJENT WHERE nazwisko='Kłamczuszek'"));
                g.Close();
            }
            // The printer writes the file outside the program, so the test waits up to 30000 ms
            // after the windows close.
            Assert.True(program.czekaj(() => Directory.Exists(pdf) && Directory.GetFiles(pdf).Length > bylo, 30000));
        }

        /// <summary>kolumna lekarza 1 w grafiku</summary>
        static Panel slupek(Form_grafik g)
        {
            // First column panel in pn_grafik whose string Tag begins with 000001; a null Tag
            // counts as empty.
            return program.pole<Panel>(g, "pn_grafik").Controls.OfType<Panel>().First(x => (x.Tag as string ?? "").StartsWith("000001"));
        }

        [Fact]
        public void grafik_wszyscy_pracownicy_po_nowej_wizycie()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                Form_grafik g = program.grafik(f);
                // The schedule opens with all employees selected and must stay that way after a
                // new visit is started from a column and then cancelled.
                Assert.True(program.pole<RadioButton>(g, "rb_all").Checked);
                ok.gdy("form_wizyta", w => w.Close());
                program.wywolaj(g, "pn_slupek_MouseClick", slupek(g), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.EndsWith("wszyscy pracownicy", program.pole<Label>(g, "lab_day_akt").Text.Trim());
                g.Close();
                Assert.False(program.pole<Timer>(g, "tm").Enabled);   // zamknięty grafik nie tyka

                // bez bazy: komunikat zamiast okna grafiku
                typeof(Form_KLINIKA).GetField("cs", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, program.bez_bazy);
                int okien = Application.OpenForms.Count;
                program.wywolaj(f, "bt_grafik_Click", f, EventArgs.Empty);
                Assert.Equal(okien, Application.OpenForms.Count);
                Assert.Contains("Brak połączenia z bazą danych. Grafik nie zostanie otwarty.", ok.komunikaty);
            }
        }

        [Fact]
        public void grafik_prawy_klik_pokazuje_jedno_menu()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                Form_grafik g = program.grafik(f);
                // Screen point (5,5) inside the visit panel, the target of the real right-click.
                Point pt = wizyta(g, "Polskęzbaw").PointToScreen(new Point(5, 5));
                var menu = new System.Collections.Generic.HashSet<string>();
                // prawdziwy klik (xdotool); każde okno menu (pod Mono "Menu PopUp") zapisane i zamknięte Esc
                Timer t = new Timer { Interval = 300 };
                // Each tick looks for a visible menu window, where an empty xdotool result means
                // none; ids go into a HashSet, so a menu seen on several ticks counts once, and
                // Escape closes it.
                t.Tick += (s, e) => { string id = xdo("search --onlyvisible --name \"Menu PopUp\""); if (id.Length > 0) { menu.Add(id); xdo("key Escape"); } };
                t.Start();
                xdo("mousemove " + pt.X + " " + pt.Y + " click 3");
                // A condition that never holds makes czekaj run the full 3000 ms while the timer
                // polls.
                program.czekaj(() => false, 3000);
                t.Dispose();
                // One right-click must produce exactly one distinct menu window.
                Assert.Single(menu);
                g.Close();
            }
        }

        static string xdo(string arg)
        {
            // Runs xdotool without a shell, reads all of its standard output and waits for it to
            // exit; the trimmed output is either window ids or empty.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", arg) { UseShellExecute = false, RedirectStandardOutput = true });
            string s = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return s;
        }

        [Fact]
        public void nowa_wizyta_znajdz_pokazuje_liste_i_cel_wizyty()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok))
            {
                Form_grafik g = program.grafik(f);
                bool lista = false, cel = false;
                int wierszy = 0;
                // No answers any question asked while the new visit is being set up.
                ok.odpowiedz = DialogResult.No;
                ok.gdy("form_wizyta", w =>
                {
                    program.pole<TextBox>(w, "tb_nazwisko").Text = "r";   // Szachrajka, Zero
                    // The search fills grid1, which must show two rows; the Zero row is made
                    // current before lb_conf takes it over.
                    program.wywolaj(w, "lb_seek_LinkClicked", w, null);
                    DataGridView grid = program.pole<DataGridView>(w, "grid1");
                    lista = grid.Visible;
                    wierszy = grid.Rows.Count;
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells["nazwisko"].Value.ToString() == "Zero").Cells["nazwisko"];
                    program.wywolaj(w, "lb_conf_LinkClicked", w, null);
                    RichTextBox opis = program.pole<RichTextBox>(w, "rt_opis");
                    cel = opis.Visible;
                    opis.Text = "cel z listy";
                    // The save is queued with BeginInvoke so it runs after this handler returns;
                    // the visit stored with this description must then belong to patient Zero.
                    w.BeginInvoke((Action)(() => program.wywolaj(w, "bt_save_Click", w, EventArgs.Empty)));
                });
                program.wywolaj(g, "pn_slupek_MouseClick", slupek(g), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(lista);
                Assert.Equal(2, wierszy);
                Assert.True(cel);
                Assert.Equal("Zero", program.sql1(baza, "SELECT p.nazwisko FROM CV_GRAFIK g JOIN CV_PACJENT p ON p.kod=g.pacjent WHERE g.opis='cel z listy'"));
                g.Close();
            }
        }
    }
}

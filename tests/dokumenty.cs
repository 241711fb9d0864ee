/*
 * Exercises the clinic program's patient documents and form templates by driving the main window
 * and letting okna objects answer the modal windows it opens. start() opens the t_doks database,
 * logs in as 0000 and points the program's temporary folder at a private directory.
 * dokumenty_pacjenta then nests handlers: ok answers the patient window, a fresh okna inside it
 * answers the documents window, and the test's action runs there. wybierz_plik queues answers for
 * the file dialog and the description prompt on a second okna, which each test creates after
 * start() so it is ready when the action opens those dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    /// <summary>
    /// Dokumenty pacjenta (Dołącz plik, Skanuj przez zastępnik WIA) i wzory w Generatorze
    /// formularzy. Baza t_doks z danymi demo, zalogowany 0000.
    /// </summary>
    public class dokumenty
    {
        const string baza = "t_doks";
        /// <summary>
        /// Shared by all tests in the class: the first start() passes true to program.start and
        /// clicks lb_demo, and later calls skip both because this flag is then set.
        /// </summary>
        static bool demo = false;
        /// <summary>
        /// The folder name is also the filter used later to count PDF printouts, since the printed
        /// titles carry the path of the file in this folder.
        /// </summary>
        static readonly string tmp = Path.Combine(Path.GetTempPath(), "t_doks_tmp");

        static Form_KLINIKA start()
        {
            Form_KLINIKA f = program.start(baza, !demo);
            if (!demo) program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
            demo = true;
            // Every test relies on the 0000 login giving the USER role, so a failed login stops
            // the test here.
            Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            Directory.CreateDirectory(tmp);
            // The program's temp_pth setting is redirected so files it writes land in tmp, which
            // CreateDirectory above guarantees exists.
            program.pole<DataRow>(f, "rek_par1")["temp_pth"] = tmp;
            return f;
        }

        /// <summary>PACJENCI -> Dokumenty (form_doks otwarty modalnie przez form_pcj), potem akcja w nim.</summary>
        static void dokumenty_pacjenta(okna ok, Form_KLINIKA f, Action<form_doks> akcja)
        {
            ok.gdy("form_pcj", p =>
            {
                // dk is disposed as soon as bt_doks_Click returns, so any exception caught in its
                // action is rethrown inside the patient-window action.
                using (okna dk = new okna())   // form_doks; okna otwierane w akcji obsługuje wew
                {
                    // Closing form_doks ends its modal call, which lets bt_doks_Click return and
                    // the patient window close next.
                    dk.gdy("form_doks", d => { akcja((form_doks)d); d.Close(); });
                    program.wywolaj(p, "bt_doks_Click", p, EventArgs.Empty);
                }
                p.Close();
            });
            // Returns only after the handler above has closed form_pcj, so everything inside has
            // run by the time dokumenty_pacjenta returns.
            program.wywolaj(f, "bt_pacjent_Click", f, EventArgs.Empty);
        }

        /// <summary>OpenFileDialog (Mono: DialogForm) -> wskazany plik i "Open"; f_ask_name -> opis i "Zapisz".</summary>
        static void wybierz_plik(okna wew, string plik, string opis)
        {
            wew.gdy("DialogForm", d =>
            {
                // The dialog form keeps the FileDialog in its owner field, and the file name box
                // and Open button are read from that object.
                FileDialog fd = program.pole<FileDialog>(d, "owner");
                program.pole<ComboBox>(fd, "fileNameComboBox").Text = plik;
                // "Open" okna Mono czeka na wątek listujący folder: klik dopiero po jego końcu
                Timer t = new Timer { Interval = 500 };
                t.Tick += (s, e) =>
                {
                    System.Threading.Thread w = program.pole<System.Threading.Thread>(program.pole<object>(fd, "vfs"), "worker");
                    // While the listing thread is alive the tick does nothing and the check
                    // repeats on the next tick.
                    if (w != null && w.IsAlive) return;
                    // Stopped before the click so Open is pressed exactly once.
                    t.Stop();
                    program.pole<Button>(fd, "openSaveButton").PerformClick();
                };
                t.Start();
            });
            // After the file is accepted the program asks for a description; it is typed into
            // rt_opis and confirmed with bt_ok.
            wew.gdy("f_ask_name", a =>
            {
                program.pole<RichTextBox>(a, "rt_opis").Text = opis;
                program.pole<Button>(a, "bt_ok").PerformClick();
            });
        }

        /// <summary>
        /// Returns the column's values as text in grid row order, and throws if any cell in that
        /// column holds null.
        /// </summary>
        static string[] lista(DataGridView g, string kolumna)
        {
            return g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[kolumna].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Writes a blank 200×100 bitmap to the same path on every call, so the document name the
        /// tests expect is always "wynik".
        /// </summary>
        static string obraz_png()
        {
            string plik = Path.Combine(tmp, "wynik.png");
            using (Bitmap b = new Bitmap(200, 100)) b.Save(plik);
            return plik;
        }

        [Fact]
        public void plik_dolaczony_do_pacjenta_widac_w_jego_dokumentach()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            using (okna wew = new okna())   // okna otwierane w akcji ok (timer ok jest wtedy zajęty)
            {
                // Read before the document is added so the later assertion can show that adding it
                // did not change the logged-in user.
                int id_usera = program.pole<CV_user>(f, "akt_user").id;
                string[] opisy = null;
                dokumenty_pacjenta(ok, f, d =>
                {
                    // Handlers are registered before bt_plik_Click, because the file dialog and
                    // prompt open modally inside that call.
                    wybierz_plik(wew, obraz_png(), "RTG zęba");
                    program.wywolaj(d, "bt_plik_Click", d, EventArgs.Empty);
                    // The grid is read after bt_plik_Click returns, so it already includes the new
                    // document.
                    opisy = lista(program.pole<DataGridView>(d, "grid1"), "opis");
                });
                Assert.Contains("RTG zęba", opisy);
                // nazwa dokumentu bez rozszerzenia pliku
                Assert.Equal("wynik", program.sql1(baza + "_bis", "SELECT nazwa FROM CV_IMG2 WHERE opis='RTG zęba'"));
                // zalogowany użytkownik zostaje sobą (nie przejmuje id pacjenta)
                Assert.Equal(id_usera, program.pole<CV_user>(f, "akt_user").id);
            }
        }

        /// <summary>
        /// Scans through form_scan using the stub WIA scanner in colour mode, saves it under a
        /// name, then checks the stored image in the database.
        /// </summary>
        [Fact]
        public void skan_przez_zastepnik_zapisany_i_na_liscie()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            using (okna wew = new okna())   // okna otwierane w akcji ok (timer ok jest wtedy zajęty)
            {
                string[] opisy = null;
                // Starts empty rather than null so a handler that never ran fails the equality
                // check instead of throwing.
                string skaner = "";
                dokumenty_pacjenta(ok, f, d =>
                {
                    wew.gdy("form_scan", s =>
                    {
                        skaner = program.pole<ListBox>(s, "lstb").SelectedItem.ToString();
                        program.pole<RadioButton>(s, "rb_CL").Checked = true;
                        program.pole<Button>(s, "bt_scan").PerformClick();
                        // Saving is only attempted once bt_save has become enabled after the scan.
                        program.czekaj(() => program.pole<Button>(s, "bt_save").Enabled);
                        program.pole<TextBox>(s, "tb_nazwa").Text = "Skan skierowania";
                        program.pole<Button>(s, "bt_save").PerformClick();
                    });
                    program.wywolaj(d, "bt_scan_Click", d, EventArgs.Empty);
                    opisy = lista(program.pole<DataGridView>(d, "grid1"), "opis");
                });
                Assert.Equal("Skaner testowy WIA", skaner);
                Assert.Contains("Skan skierowania", opisy);
                // The stored picture column is read back as raw bytes and decoded as an image.
                byte[] skan = (byte[])program.sql1(baza + "_bis", "SELECT picture FROM CV_IMG2 WHERE opis='Skan skierowania'");
                using (Bitmap b = new Bitmap(new MemoryStream(skan)))
                {
                    // A4 przy 150 dpi, kolor: ramka niebieska
                    Assert.Equal(new Size(1240, 1753), b.Size);
                    // Pixel (11, 11) falls inside the blue frame, so a greyscale or unframed scan
                    // fails here.
                    Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(11, 11).ToArgb());
                }
            }
        }

        /// <summary>
        /// Adds the same PNG as a template in the form generator and expects the panel name to keep
        /// the extension, unlike the patient document name.
        /// </summary>
        [Fact]
        public void wzor_formularza_z_pliku_w_generatorze_formularzy()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            using (okna wew = new okna())   // okna otwierane w akcji ok (timer ok jest wtedy zajęty)
            {
                string[] nazwy = null;
                ok.gdy("form_form", ff =>
                {
                    wybierz_plik(wew, obraz_png(), "wzór ankiety");
                    program.wywolaj(ff, "bt_dodp_Click", ff, EventArgs.Empty);
                    // Each panel becomes "name|description", so one Contains check covers both
                    // fields.
                    nazwy = program.pole<System.Collections.Generic.List<Panel_form>>(ff, "panels").Select(p => p.tb_nazwa.Text + "|" + p.rt_opis.Text).ToArray();
                    ff.Close();
                });
                program.wywolaj(f, "bt_form_Click", f, EventArgs.Empty);
                Assert.Contains("wynik.png|wzór ankiety", nazwy);
            }
        }

        /// <summary>
        /// Adds a PDF template, prints it once through the "print checked" link and once through
        /// the panel's own link, and expects two new files in the cups-pdf queue.
        /// </summary>
        [Fact]
        public void wzor_pdf_zaznaczony_i_pojedynczy_drukowane_do_kolejki_pdf()
        {
            // cups-pdf (drukarka domyślna) zapisuje wydruki w ~/PDF; nazwa z tytułu: ścieżki pliku w tmp
            string kolejka = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // A missing queue folder counts as zero files, so the first printout creates the
            // baseline from nothing.
            Func<int> wydruki = () => Directory.Exists(kolejka) ? Directory.GetFiles(kolejka, "*t_doks_tmp*").Length : 0;
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            using (okna wew = new okna())   // okna otwierane w akcji ok (timer ok jest wtedy zajęty)
            {
                // Baseline taken before printing, so printouts left by earlier runs do not affect
                // the +2 check.
                int przed = wydruki();
                ok.gdy("form_form", ff =>
                {
                    string plik = Path.Combine(tmp, "ankieta.pdf");
                    // Overwrite is on so a file left in tmp by an earlier run does not make the
                    // copy fail.
                    File.Copy("/usr/share/cups/data/default-testpage.pdf", plik, true);
                    wybierz_plik(wew, plik, "ankieta do druku");
                    program.wywolaj(ff, "bt_dodp_Click", ff, EventArgs.Empty);
                    // First throws if the template was not added under the file name ankieta.pdf.
                    Panel_form p = program.pole<System.Collections.Generic.List<Panel_form>>(ff, "panels").First(x => x.tb_nazwa.Text == "ankieta.pdf");
                    p.ch_dr.Checked = true;
                    // Set on wew, not ok, because this confirmation opens while ok is busy running
                    // this action.
                    wew.odpowiedz = DialogResult.Yes;   // "Wydrukować zaznaczone?"
                    program.wywolaj(ff, "lb_dr_LinkClicked", ff, null);
                    program.wywolaj(p, "lb_dr_LinkClicked", p, null);   // "wydrukuj formularz"
                    ff.Close();
                });
                program.wywolaj(f, "bt_form_Click", f, EventArgs.Empty);
                // The confirmation after printing is collected by wew, which answered the message
                // boxes opened inside the form action.
                Assert.Contains("Zaznaczone formularze zostały wydrukowane...", wew.komunikaty);
                // Waits up to 30000 ms for exactly two new files, one from each print path.
                Assert.True(program.czekaj(() => wydruki() == przed + 2, 30000));
            }
        }
    }
}

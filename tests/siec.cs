/*
 * Checks logging in against the stub time server, the license request that ends in demo mode, and
 * sending a chat reply to the FTP stub. Login must both check the password and query the time
 * server, as shown by new lines in its log. The license test answers form_name, records the exit
 * instead of letting the process end, and reads the user_info value written to the config file. It
 * then restarts with that value and restores "demo" in a finally block.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    /// <summary>
    /// Logowanie (check_user) z datą z serwera czasu, prośba o licencję i wysyłka FTP - na zastępnikach
    /// ze stubs/ (czas 8013, licencja 8091, FTP 8021 ftp_user/ftp_pass w /tmp/taltarel_ftp).
    /// </summary>
    public class siec
    {
        const string baza = "t_siec";

        static int linie_czasu()
        {
            // A missing log counts as 0 lines, so any request after the count shows up as growth.
            return File.Exists("/tmp/stub_czas.log") ? File.ReadAllLines("/tmp/stub_czas.log").Length : 0;
        }

        [Fact]
        public void logowanie_sprawdza_haslo_i_date_z_serwera_czasu()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(baza, true))
            {
                // A wrong password returns an empty role and puts the error in the login label.
                Assert.Equal("", program.zaloguj(f, "0000", "zle"));
                Assert.StartsWith("Błędne hasło", program.pole<Label>(f, "lab_user").Text);
                int n = linie_czasu();
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                Assert.True(linie_czasu() > n, "logowanie nie pytało serwera czasu");
                // No "Dziś jest" message is expected after logging in.
                Assert.DoesNotContain(ok.komunikaty, k => k.StartsWith("Dziś jest"));
            }
        }

        // user_info w pliku ustawień, który czyta Form_KLINIKA
        static void ustaw(string info)
        {
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            // Remove before Add so that only the new value is left under the key.
            cfg.AppSettings.Settings.Remove("user_info");
            cfg.AppSettings.Settings.Add("user_info", info);
            cfg.Save();
        }

        [Fact]
        public void odmowa_serwera_licencji_konczy_sie_wersja_demo()
        {
            string plik = Path.Combine(Application.StartupPath, "TALTAREL.exe.config");
            using (okna ok = new okna())
            {
                // This action runs instead of okna's default for form_name, because registered
                // actions are checked first.
                ok.gdy("form_name", n =>
                {
                    program.pole<TextBox>(n, "tb_nip").Text = "526-025-02-74";
                    program.pole<CheckBox>(n, "ch_plik").Checked = false;
                    program.pole<Button>(n, "bt_ok").PerformClick();
                });
                using (Form_KLINIKA f = program.start(baza))
                {
                    Assert.Contains(ok.komunikaty, k => k.StartsWith("Informacje pobrano"));
                    // okno bez licencji zamyka się samo; jego FormClosing kończy proces, więc w teście tylko notujemy zamknięcie
                    f.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), f, "Form_KLINIKA_FormClosing");
                    bool zamkniete = false;
                    f.FormClosing += (s, e) => zamkniete = true;
                    f.Show();
                    program.wywolaj(f, "Form_KLINIKA_Activated", f, EventArgs.Empty);   // Xvfb bez menedżera okien nie aktywuje okna
                    // Without the handler swap above, this closing would end the test process.
                    Assert.True(program.czekaj(() => zamkniete), "program nie zakończył się");
                }
                string[] linie = File.ReadAllLines(plik);
                string info = linie.First(l => l.Contains("user_info"));
                // Deleted before the assertions, so a failure below still leaves no config file
                // for later runs.
                File.Delete(plik);
                Assert.Contains(linie, l => l.Contains("adres_licencji"));
                Assert.Contains("value=\"ERROR - brak licencji", info);
                try
                {
                    // ponowne uruchomienie z tym, co zapisało okno licencji
                    ustaw(info.Split('"')[3]);
                    using (Form_KLINIKA f = program.start(baza))
                    {
                        // The second start must enter demo mode and announce it in a message.
                        Assert.True(f.main_demo);
                        Assert.Contains(ok.komunikaty, k => k.StartsWith("Wersja demo"));
                    }
                }
                finally
                {
                    // Restores user_info even when the restart fails.
                    ustaw("demo");
                }
            }
        }

        [Fact]
        public void wiadomosc_do_zlecenia_trafia_na_serwer_ftp()
        {
            string folder = "/tmp/taltarel_ftp/siec";
            Directory.CreateDirectory(folder);
            // The folder is emptied so Assert.Single below counts only this run's upload.
            foreach (string p in Directory.GetFiles(folder)) File.Delete(p);
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(baza, true))
            {
                program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                DataRow rkp = program.pole<DataRow>(f, "rek_par1");
                // FTP settings in the live parameter row point at the stub on port 8021.
                rkp["ftp_server"] = "127.0.0.1:8021"; rkp["ftp_user"] = "ftp_user"; rkp["ftp_pass"] = "ftp_pass";
                rkp["ftp_fol_exp"] = "siec"; rkp["temp_pth"] = Path.GetTempPath();
                program.sql(baza, "INSERT INTO CV_PACJENT (kod, imie, nazwisko) VALUES (77, 'Jan', 'Zlecony')");
                program.sql(baza, "INSERT INTO CV_ZLECENIA (zlecenie, pacjent, pracownik, opis) VALUES (5, 77, 1, 'Kontrola')");
                // The chat entry is tied to order 5, which links it to patient 77.
                program.sql(baza, "INSERT INTO CV_CHATS (zrodlo, time_rej, nadawca, grupa, adresat, tresc, zlecenie) VALUES ('KOD', NOW(), 2, 'KOD', 1, 'Pacjent czeka', 5)");
                using (form_CHAT c = new form_CHAT("KLN", program.pole<string>(f, "cs"), program.pole<string>(f, "cs_dod"), rkp, program.pole<CV_user>(f, "akt_user")))
                {
                    c.Show();
                    program.wywolaj(c, "dg_chat_CellDoubleClick", c, null);
                    // The reply window is found by its expected form name; First throws if it did
                    // not open.
                    Form z = Application.OpenForms.Cast<Form>().First(x => x.Name == "XHAT_000005000000");
                    program.pole<RichTextBox>(z, "rt_do").Text = "Już idę";
                    // Sending is triggered by a left-button MouseDown, not a click.
                    program.wywolaj(z, "bt_send_MouseDown", z, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    z.Close();
                }
            }
            // Checked after the main form is disposed; exactly one CV_MCH_*.TXT file must hold the
            // reply text.
            string[] wyslane = Directory.GetFiles(folder, "CV_MCH_*.TXT");
            Assert.Single(wyslane);
            Assert.Contains("Już idę", File.ReadAllText(wyslane[0]));
        }
    }
}

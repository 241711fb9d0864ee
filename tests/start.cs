/*
 * Starts the clinic form through the test helpers against named test databases. The tests check
 * what a first start creates, demo data generation, that a restart keeps app settings, and admin
 * login and logout. Each test wraps the form in an okna instance, whose komunikaty collects the
 * messages shown during the test.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    public class start
    {
        [Fact]
        public void pierwszy_start_tworzy_bazy_i_loguje_0000()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_start", true))
            {
                // A first start on this database shows a message beginning "Wersja demo".
                Assert.Contains(ok.komunikaty, k => k.StartsWith("Wersja demo"));
                // Both the ADMIN and the 0000 accounts must exist, so the count is exactly 2, and
                // this helper returns the scalar as a long.
                Assert.Equal(2L, program.sql1("t_start", "SELECT COUNT(*) FROM CV_PRA WHERE login IN ('ADMIN','0000')"));
                // The first start also creates a second schema with the _bis suffix next to
                // t_start.
                Assert.True(Convert.ToInt32(program.sql1("", "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema='t_start_bis'")) > 0);
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            }
        }

        [Fact]
        public void dane_demo_lekarze_pacjenci_i_wizyty_dnia()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_demo", true))
            {
                // Invokes the demo-data link handler by name, the same code a click on the link
                // would run.
                program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
                Assert.Contains(ok.komunikaty, k => k.StartsWith("Gotowe"));
                // More than one doctor is required, so the demo data adds doctors beyond a single
                // account.
                Assert.True(Convert.ToInt32(program.sql1("t_demo", "SELECT COUNT(*) FROM CV_PRA WHERE lekarz='T'")) > 1);
                Assert.True(Convert.ToInt32(program.sql1("t_demo", "SELECT COUNT(*) FROM CV_PACJENT")) > 0);
                // At least one schedule entry must start on the database's current date, per
                // CURDATE().
                Assert.True(Convert.ToInt32(program.sql1("t_demo", "SELECT COUNT(*) FROM CV_GRAFIK WHERE DATE(data_start)=CURDATE()")) > 0);
            }
        }

        [Fact]
        public void ponowny_start_zachowuje_adresy_uslug_i_klucz_licencji()
        {
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            // Removing the key first leaves adres_czasu with exactly this value before the two
            // starts below.
            cfg.AppSettings.Settings.Remove("adres_czasu");
            cfg.AppSettings.Settings.Add("adres_czasu", "127.0.0.1:8013");
            cfg.Save();
            using (okna ok = new okna())
                for (int i = 0; i < 2; i++)
                    using (Form_KLINIKA f = program.start("t_start")) { }
            // Reopened so the assertions read the file as the two starts left it, not the snapshot
            // opened above.
            cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            Assert.Equal("127.0.0.1:8013", cfg.AppSettings.Settings["adres_czasu"]?.Value);
            // After the starts, user_info must be present as well.
            Assert.NotNull(cfg.AppSettings.Settings["user_info"]);
        }

        [Fact]
        public void administrator_dostaje_menu_admina_a_wylogowanie_wraca_do_startu()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_start"))
            {
                Assert.Equal("ADMIN", program.zaloguj(f, "ADMIN", "admin"));
                // After an admin login the first menu entry is the settings menu.
                Assert.Equal("Ustawienia / Parametry", f.Menu.MenuItems[0].Text);
                program.wywolaj(f, "bt_log_Click", f, EventArgs.Empty);
                // The logout handler puts the static state back to START and restores the start
                // menu, where the second entry is the demo generator.
                Assert.Equal("START", Form_KLINIKA.state);
                Assert.Equal("Generuj dane demo", f.Menu.MenuItems[1].Text);
                // A wrong password gives an empty role string.
                Assert.Equal("", program.zaloguj(f, "0000", "zle"));
            }
        }
    }
}

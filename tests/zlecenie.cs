/*
 * End-to-end xUnit tests of the order window opened from the main form's order list. Each test
 * recreates database t_zlec, loads demo data, inserts one order for worker 1, logs in and shows
 * the second tab. Through gdy, each okna is given an action for a form name, and the double-click
 * on grid_main then opens form_zlecenie. Actions for windows opened inside an action go to the
 * next okna, whose komunikaty collect the messages checked at the end. Results are read back with
 * direct SQL queries.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace TALTAREL.Tests
{
    public class zlecenie
    {
        /// <summary>Dane demo, nowe zlecenie lekarza 1, logowanie 0000 i druga zakładka okna głównego
        /// (listy okna głównego zostają po pokazaniu okna: wizyty dnia i zlecenia lekarza).</summary>
        static void lista_lekarza(Form_KLINIKA f, string baza)
        {
            program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
            // The order is inserted with patient 1 and worker 1 after the demo data is loaded, and
            // it is the single row grid_main is expected to hold.
            program.sql(baza, "INSERT INTO CV_ZLECENIA (guid, pacjent, pracownik, status, data_start, time_rej, prac_rej) VALUES ('z-1', 1, 1, 'NEW', NOW(), NOW(), 1)");
            Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            // A null event argument is passed, which is what the reflection call hands the
            // handler.
            program.wywolaj(f, "lb_ref_LinkClicked", f, null);
            f.Show();
            program.pole<TabControl>(f, "tbc_main").SelectedIndex = 1;
            // Messages are pumped for 500 ms so the shown window and its tab change are processed
            // before the grids are read.
            program.czekaj(() => false, 500);
        }

        [Fact]
        public void zlecenie_z_listy_lekarza_notatka_z_szablonu_usluga_i_zakonczenie()
        {
            const string baza = "t_zlec";
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(baza, true))
            using (okna wew = new okna())   // okna otwierane w akcji ok
            using (okna wew2 = new okna())  // komunikaty z okna szablonów (akcja wew)
            {
                lista_lekarza(f, baza);
                // grid_rec must hold exactly the CV_GRAFIK rows dated today.
                Assert.Equal(Convert.ToInt32(program.sql1(baza, "SELECT COUNT(*) FROM CV_GRAFIK WHERE DATE(data_start)=CURDATE()")), program.pole<DataGridView>(f, "grid_rec").Rows.Count);
                DataGridView lista = program.pole<DataGridView>(f, "grid_main");
                Assert.Equal(1, lista.Rows.Count);

                string notatka = null, tresc_bez_bazy = null;
                // The culture is saved so it can be restored after the window actions switch to
                // pl-PL.
                System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                ok.gdy("form_zlecenie", z =>
                {
                    // kultura z datą dzień.miesiąc.rok: czasy zapisu nie zależą od niej
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                    wew.gdy("form_szabl", s =>
                    {
                        // The template window creates and saves a new template, reloads record 0
                        // and saves a correction, then tries an edit while the connection points
                        // at a dead port.
                        program.wywolaj(s, "lb_new_LinkClicked", s, null);
                        program.pole<TextBox>(s, "tb_nazwa").Text = "Kontrola";
                        program.pole<RichTextBox>(s, "rt_tresc").Text = "Kontrola: <<NAZWISKO>>";
                        program.wywolaj(s, "lb_save_LinkClicked", s, null);
                        program.wywolaj(s, "show_one", 0);
                        program.wywolaj(s, "lb_kor_LinkClicked", s, null);
                        program.wywolaj(s, "lb_save_LinkClicked", s, null);
                        MySqlConnection c = program.pole<MySqlConnection>(s, "sc");
                        // The connection string is swapped on the form's own sc field, so only the
                        // next saves fail; it is restored before the reload.
                        c.ConnectionString = program.bez_bazy;
                        program.wywolaj(s, "lb_kor_LinkClicked", s, null);
                        program.pole<RichTextBox>(s, "rt_tresc").Text = "zmiana";
                        program.wywolaj(s, "lb_save_LinkClicked", s, null);
                        // This captures the text after the failed save; the assert expects the
                        // edit to stay in the box.
                        tresc_bez_bazy = program.pole<RichTextBox>(s, "rt_tresc").Text;
                        c.ConnectionString = program.cs(baza);
                        program.wywolaj(s, "show_one", 0);
                        program.wywolaj(s, "bt_ok_Click", s, EventArgs.Empty);
                    });
                    program.wywolaj(z, "lb_szab_LinkClicked", z, null);
                    // The template text with <<NAZWISKO>> replaced is expected here; the assert
                    // checks it becomes "Kontrola: Szachrajka".
                    notatka = program.pole<RichTextBox>(z, "rt_akt").Text;
                    program.wywolaj(z, "bt_add_Click", z, EventArgs.Empty);
                    MySqlConnection cz = program.pole<MySqlConnection>(z, "sc");
                    cz.ConnectionString = program.bez_bazy;
                    program.pole<RichTextBox>(z, "rt_akt").Text = "druga";
                    // The second save runs without a database, so only the first note reaches
                    // CV_ZLEC_INFO.
                    program.wywolaj(z, "bt_add_Click", z, EventArgs.Empty);
                    Assert.Equal("druga", program.pole<RichTextBox>(z, "rt_akt").Text);   // nie zapisana - zostaje w polu
                    cz.ConnectionString = program.cs(baza);
                    System.Threading.Thread.CurrentThread.CurrentCulture = kultura;   // usługa: daty poza tym zestawem

                    // The service window adds with no search text typed; the asserts then expect
                    // one CV_ZLEC_DET row.
                    wew.gdy("f_dod_poz", d => program.wywolaj(d, "bt_dod_Click", d, EventArgs.Empty));
                    program.wywolaj(z, "lb_dod_LinkClicked", z, null);

                    // Confirmations raised while finishing are answered Yes in both nested okna.
                    wew.odpowiedz = wew2.odpowiedz = DialogResult.Yes;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                    program.wywolaj(z, "bt_zak_Click", z, EventArgs.Empty);
                });
                // DataGridViewCellEventArgs takes the column first and then the row; both are 0
                // here, which opens the only order.
                program.wywolaj(f, "grid_main_CellDoubleClick", lista, new DataGridViewCellEventArgs(0, 0));
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;

                f.Hide();
                Assert.Equal("zmiana", tresc_bez_bazy);
                Assert.Contains("Brak połączenia z bazą danych. Szablon nie został zapisany.", wew2.komunikaty);
                // Exactly one template must be both created and updated in the last hour, so the
                // failed save added no row.
                Assert.Equal(1L, program.sql1(baza, "SELECT COUNT(*) FROM CV_SZABL WHERE time_rej > NOW() - INTERVAL 1 HOUR AND time_upd > NOW() - INTERVAL 1 HOUR"));
                Assert.Contains("Notatka nie została zapisana...", wew.komunikaty.Concat(wew2.komunikaty));
                Assert.Equal("Kontrola: Szachrajka", notatka);
                Assert.Equal(notatka, program.sql1(baza, "SELECT opis FROM CV_ZLEC_INFO WHERE zlecenie=1"));
                Assert.Equal(1L, program.sql1(baza, "SELECT COUNT(*) FROM CV_ZLEC_DET WHERE zlecenie=1"));
                // Finishing must set status KAS and stamp time_zak.
                Assert.Equal("KAS", program.sql1(baza, "SELECT status FROM CV_ZLECENIA WHERE zlecenie=1 AND time_zak > NOW() - INTERVAL 1 HOUR"));
            }
        }

        [Fact]
        public void usluga_po_szukaniu_bez_wyniku_nic_nie_wybrales()
        {
            const string baza = "t_zlec";
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(baza, true))
            using (okna wew = new okna())   // okna otwierane w akcji ok
            using (okna wew2 = new okna())  // komunikat z okna usług (akcja wew)
            {
                lista_lekarza(f, baza);
                ok.gdy("form_zlecenie", z =>
                {
                    wew.gdy("f_dod_poz", d =>
                    {
                        // Both the bracket and the later text find no service.
                        program.pole<TextBox>(d, "tb_seek").Text = "[";   // znak wzorca LIKE szukany dosłownie
                        program.pole<TextBox>(d, "tb_seek").Text = "nie ma takiej usługi";
                        program.wywolaj(d, "bt_dod_Click", d, EventArgs.Empty);
                        // The windows are closed explicitly because this test does not finish the
                        // order.
                        d.Close();
                    });
                    program.wywolaj(z, "lb_dod_LinkClicked", z, null);
                    z.Close();
                });
                program.wywolaj(f, "grid_main_CellDoubleClick", program.pole<DataGridView>(f, "grid_main"), new DataGridViewCellEventArgs(0, 0));
                f.Hide();
                // The only message from the service window must be the empty-selection one, and no
                // service row may be written.
                Assert.Equal(new[] { "Nic nie wybrałeś..." }, wew2.komunikaty);
                Assert.Equal(0L, program.sql1(baza, "SELECT COUNT(*) FROM CV_ZLEC_DET"));
            }
        }
    }
}

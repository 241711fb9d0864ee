/*
 * Regression tests of the main window, first login, the schedule, the patient register and the
 * visit window, all run through the program's own forms on the t_popr database. Each test starts
 * the program with or without demo data and logs in as 0000. It then sets fields and calls
 * handlers by name, while handlers registered with okna.gdy fill in and close the windows that
 * open. The zapisz helper saves a visit and answers No to the consent printout question. Results
 * are checked through grid row counts, control state and SQL reads of the changed tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    /// <summary>Poprawki: okno główne, pierwsze logowanie, grafik, pacjenci, wizyta.</summary>
    public class poprawki
    {
        /// <summary>
        /// Database name for every start and SQL call in this class.
        /// </summary>
        const string B = "t_popr";

        static void klik(LinkLabel l)
        {
            // Calls the label's OnLinkClicked with its first link, which raises LinkClicked the
            // way a real click does.
            program.wywolaj(l, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(l.Links[0]));
        }

        /// <summary>Zapis wizyty poza obsługą okien; na pytanie o wydruk zgód "No" (w Mono przyciski
        /// MessageBox nie mają DialogResult, więc okna.odpowiedz go nie wybierze).</summary>
        static void zapisz(okna ok, Form w)
        {
            // Registered before the save so it is ready when the question box opens; it presses
            // the first non-null button whose text contains No.
            ok.gdy("MessageBoxForm", m => program.pole<Button[]>(m, "buttons").First(b => b != null && b.Text.Contains("No")).PerformClick());
            // BeginInvoke queues the click on the visit window's thread, so it runs after the
            // calling gdy handler returns instead of inside it.
            w.BeginInvoke((Action)(() => program.pole<Button>(w, "bt_save").PerformClick()));
        }

        static Form_KLINIKA start(okna ok, bool demo)
        {
            Form_KLINIKA f = program.start(B, true);
            // When demo is set, the demo-data link fills the tables before login; otherwise the
            // tables stay empty.
            if (demo) program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
            Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            return f;
        }

        [Fact]
        public void okno_glowne_daty_filtry_szukanie_i_C()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, true))
            {
                DataGridView g = program.pole<DataGridView>(f, "grid_rec");
                // Counts rows of the grid's DataTable, or 0 while no source is bound; each
                // assertion below reads it after a filter change.
                Func<int> wiersze = () => g.DataSource == null ? 0 : ((DataTable)g.DataSource).Rows.Count;
                DateTimePicker od = program.pole<DateTimePicker>(f, "dtp_od");
                // Date filter trace on demo data: starting tomorrow shows 1 row, starting today
                // shows 4, moving the end to tomorrow shows 5, and lb_do brings it back to 4.
                od.Value = DateTime.Now.Date.AddDays(1);
                Assert.Equal(1, wiersze());
                od.Value = DateTime.Now.Date;
                Assert.Equal(4, wiersze());
                program.pole<DateTimePicker>(f, "dtp_do").Value = DateTime.Now.Date.AddDays(1);
                Assert.Equal(5, wiersze());
                klik(program.pole<LinkLabel>(f, "lb_do"));
                Assert.Equal(4, wiersze());

                program.pole<TextBox>(f, "tb_seek").Text = "[";   // znak wzorca LIKE szukany dosłownie
                // No row contains a literal [, so 0 rows are shown; Zero then matches 1 row.
                Assert.Equal(0, wiersze());
                program.pole<TextBox>(f, "tb_seek").Text = "Zero";
                Assert.Equal(1, wiersze());
                CheckBox pt = program.pole<CheckBox>(f, "ch_pt"), npt = program.pole<CheckBox>(f, "ch_npt");
                // npt is cleared while pt is still set, and clearing pt afterwards must force npt
                // back on.
                npt.Checked = false;
                pt.Checked = false;
                Assert.True(npt.Checked);   // jeden z pary zostaje zaznaczony

                // lb_clear empties the search box and re-checks pt, which returns the list to the
                // 4 rows of the date range.
                klik(program.pole<LinkLabel>(f, "lb_clear"));
                Assert.Equal("", program.pole<TextBox>(f, "tb_seek").Text);
                Assert.True(pt.Checked);
                Assert.Equal(4, wiersze());
            }
        }

        [Fact]
        public void okno_glowne_kazdy_status_sam_pokazuje_tylko_swoje_wizyty()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, true))
            {
                // Adds orders for visit 1 with status NEW and visit 2 with status OLD; visits 3
                // and 4 get no order.
                program.sql(B, "INSERT INTO CV_ZLECENIA (guid, status) SELECT guid, IF(graf_id=1,'NEW','OLD') FROM CV_GRAFIK WHERE graf_id IN (1,2)");
                DataGridView g = program.pole<DataGridView>(f, "grid_rec");
                CheckBox nowe = program.pole<CheckBox>(f, "ch_new"), akt = program.pole<CheckBox>(f, "ch_akt"), old = program.pole<CheckBox>(f, "ch_old");
                // Checks only box c, clears the other two, refreshes with lb_ref and returns the
                // shown graf_id values, sorted and comma-joined.
                Func<CheckBox, string> sam = c =>
                {
                    c.Checked = true;
                    foreach (CheckBox x in new[] { nowe, akt, old }) if (x != c) x.Checked = false;
                    klik(program.pole<LinkLabel>(f, "lb_ref"));
                    return string.Join(",", ((DataTable)g.DataSource).Rows.Cast<DataRow>().Select(r => r["graf_id"]).OrderBy(k => k));
                };
                // Expected mapping: the OLD order appears only under ch_old, the NEW order only
                // under ch_akt, and visits without an order under ch_new, giving 3,4.
                Assert.Equal("2", sam(old));
                Assert.Equal("1", sam(akt));
                Assert.Equal("3,4", sam(nowe));
            }
        }

        [Fact]
        public void zakladka_zlecen_lekarza_czynna_po_wylogowaniu_recepcji()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, false))
            {
                TabPage lek = program.pole<TabPage>(f, "tab_LEK");
                // N runs first, so the second pass checks that a doctor login after a reception
                // session enables the tab.
                foreach (string lekarz in new[] { "N", "T" })
                {
                    program.sql(B, "UPDATE CV_PRA SET lekarz='" + lekarz + "' WHERE login='0000'");
                    program.wywolaj(f, "fill_prac");   // jak po zmianie w "Użytkownicy / Kody dostępu"
                    // bt_log_Click logs out, and the next login must apply the current lekarz flag
                    // to tab_LEK.
                    program.wywolaj(f, "bt_log_Click", f, EventArgs.Empty);
                    Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                    Assert.Equal(lekarz == "T", lek.Enabled);
                }
            }
        }

        [Fact]
        public void pierwsze_logowanie_zapisuje_powtorzone_haslo()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(B, true))
            {
                // Stores the encryption of an empty password under key 1234 for login 0000;
                // fill_prac reloads the staff list so the login sees the change.
                program.sql(B, "UPDATE CV_PRA SET haslo='" + test_bazy.Encrypt("", true, "1234") + "' WHERE login='0000'");
                program.wywolaj(f, "fill_prac");
                // The f_ask_name window that opens during login receives nowe1 and is confirmed
                // with OK.
                ok.gdy("f_ask_name", a =>
                {
                    program.pole<TextBox>(a, "tb_nazwa").Text = "nowe1";
                    program.pole<Button>(a, "bt_ok").PerformClick();
                });
                Assert.Equal("USER", program.zaloguj(f, "0000", "nowe1"));
                // The stored haslo must equal nowe1 encrypted with the same arguments.
                Assert.Equal(test_bazy.Encrypt("nowe1", true, "1234"), program.sql1(B, "SELECT haslo FROM CV_PRA WHERE login='0000'"));
            }
        }

        [Fact]
        public void edycja_wizyty_w_grafiku_zachowuje_zgode_Z1()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, true))
            {
                // Z1 is set to T and Z2 to N, so the check shows whether saving the edited visit
                // overwrites Z1.
                program.sql(B, "UPDATE CV_PACJENT SET zgoda_Z1='T', zgoda_Z2='N' WHERE kod=1");
                Form_grafik fg = program.grafik(f);
                Control p = program.szukaj(fg, c => c.Tag is CV_wizyta && ((CV_wizyta)c.Tag).graf_id == 1);
                ok.gdy("form_wizyta", w => zapisz(ok, w));
                // The visit 1 Tag is passed to dk1_Click through a MenuItem, the way the context
                // menu does.
                program.wywolaj(fg, "dk1_Click", new MenuItem { Tag = p.Tag }, EventArgs.Empty);
                Assert.Equal("T", program.sql1(B, "SELECT zgoda_Z1 FROM CV_PACJENT WHERE kod=1"));
                fg.Close();
            }
        }

        [Fact]
        public void wizyta_z_godzin_pracy_lekarza_dla_pierwszego_pacjenta()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, false))
            {
                // Working hours from 08:00 to 16:00 today for employee 1 on an empty database give
                // the schedule a slot to click.
                program.sql(B, "INSERT INTO CV_PRA_DAYS (kod, rodzaj, data_od, data_do, godz_od, godz_do) " +
                    "VALUES (1, 'G', CURDATE(), CURDATE(), '08:00', '16:00')");
                Form_grafik fg = program.grafik(f);
                // First panel with a string Tag inside a parent that also has a string Tag; the
                // later existing-patient test picks the opposite kind of parent.
                Control p = program.szukaj(fg, c => c is Panel && c.Tag is string && c.Parent != null && c.Parent.Tag is string);
                ok.gdy("form_wizyta", w =>
                {
                    program.pole<TextBox>(w, "tb_nazwisko").Text = "Nowak";
                    zapisz(ok, w);
                });
                // A click at (10,10) opens form_wizyta; saving a new surname must create patient
                // kod 1 and a visit assigned to employee 1.
                program.wywolaj(p, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Assert.Equal(1, Convert.ToInt32(program.sql1(B, "SELECT kod FROM CV_PACJENT WHERE nazwisko='Nowak'")));
                Assert.Equal(1, Convert.ToInt32(program.sql1(B, "SELECT pracownik FROM CV_GRAFIK WHERE pacjent=1")));
                fg.Close();
            }
        }

        [Fact]
        public void pierwszy_pacjent_w_kartotece()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, false))
            {
                // Without demo data CV_PACJENT is empty, so the first patient saved from the
                // register must get kod 1.
                ok.gdy("form_pcj", p =>
                {
                    program.pole<Button>(p, "bt_new").PerformClick();
                    program.pole<TextBox>(p, "tb_nazwisko").Text = "Nowak";
                    program.pole<Button>(p, "bt_save").PerformClick();
                    p.Close();
                });
                program.wywolaj(f, "bt_pacjent_Click", f, EventArgs.Empty);
                Assert.Equal(1, Convert.ToInt32(program.sql1(B, "SELECT kod FROM CV_PACJENT WHERE nazwisko='Nowak'")));
            }
        }

        [Fact]
        public void korekta_pacjenta_zachowuje_info_i_zgody_a_nowy_ma_zgody_niepytane()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, true))
            {
                // Patient 1 gets info and zgoda_A filled and zgoda_B left empty; the search text
                // makes the register open on that patient.
                program.sql(B, "UPDATE CV_PACJENT SET info='notatka', zgoda_A='T', zgoda_B='' WHERE kod=1");
                program.pole<TextBox>(f, "tb_seek").Text = "Szachrajka";
                ok.gdy("form_pcj", p =>
                {
                    // A correction saved unchanged must keep info and consents, giving notatka|T|
                    // below, and the new patient must get an empty zgoda_A.
                    program.pole<Button>(p, "bt_kor").PerformClick();
                    program.pole<Button>(p, "bt_save").PerformClick();
                    program.pole<Button>(p, "bt_new").PerformClick();
                    program.pole<TextBox>(p, "tb_nazwisko").Text = "Nowak";
                    program.pole<Button>(p, "bt_save").PerformClick();
                    p.Close();
                });
                program.wywolaj(f, "bt_pacjent_Click", f, EventArgs.Empty);
                Assert.Equal("notatka|T|", program.sql1(B, "SELECT CONCAT(info,'|',zgoda_A,'|',zgoda_B) FROM CV_PACJENT WHERE kod=1"));
                Assert.Equal("", program.sql1(B, "SELECT zgoda_A FROM CV_PACJENT WHERE nazwisko='Nowak'"));
            }
        }

        [Fact]
        public void korekta_pacjenta_na_wolny_pesel_bez_komunikatu_na_cudzy_odmowa()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, true))
            using (okna wew = new okna())   // komunikaty z okna pacjentów (akcja ok)
            {
                // Patient 2 gets the PESEL that the second correction will try to reuse.
                program.sql(B, "UPDATE CV_PACJENT SET pesel='90020254321' WHERE kod=2");
                program.pole<TextBox>(f, "tb_seek").Text = "Szachrajka";
                ok.gdy("form_pcj", p =>
                {
                    // The first pass stores a free PESEL with no message; the second tries patient
                    // 2's PESEL and must be refused, so patient 1 keeps 80010112345.
                    foreach (string pesel in new[] { "80010112345", "90020254321" })
                    {
                        program.pole<Button>(p, "bt_kor").PerformClick();
                        program.pole<TextBox>(p, "tb_pes").Text = pesel;
                        program.pole<Button>(p, "bt_save").PerformClick();
                    }
                    p.Close();
                });
                program.wywolaj(f, "bt_pacjent_Click", f, EventArgs.Empty);
                Assert.Equal(new[] { "Taki PESEL (90020254321) ma już inny pacjent..." }, wew.komunikaty);
                Assert.Equal("80010112345", program.sql1(B, "SELECT pesel FROM CV_PACJENT WHERE kod=1"));
            }
        }

        [Fact]
        public void wizyta_dla_istniejacego_pacjenta_nie_kasuje_jego_danych()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, true))
            {
                // Extra fields are set on patient 2 so the final CONCAT shows whether booking a
                // visit cleared any of them.
                program.sql(B, "UPDATE CV_PACJENT SET zgoda_A='T', imie2='Jan', leki='aspiryna', info='notatka' WHERE kod=2");
                Form_grafik fg = program.grafik(f);
                Control p = program.szukaj(fg, c => c is Panel && c.Tag is string && c.Parent != null && !(c.Parent.Tag is string));
                string kod = "";
                ok.gdy("form_wizyta", w =>
                {
                    program.pole<TextBox>(w, "tb_nazwisko").Text = "Kłamczuszek";
                    // Searching the surname must pick existing patient 2, read from lb_kod,
                    // instead of creating a new patient.
                    klik(program.pole<LinkLabel>(w, "lb_seek"));
                    kod = program.pole<Label>(w, "lb_kod").Text;
                    zapisz(ok, w);
                });
                program.wywolaj(p, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 200, 0));
                Assert.Equal("2", kod);
                // A count of 2 expects the new visit to be added next to one patient 2 already
                // has.
                Assert.Equal(2, Convert.ToInt32(program.sql1(B, "SELECT COUNT(*) FROM CV_GRAFIK WHERE pacjent=2")));
                Assert.Equal("T|Jan|aspiryna|notatka", program.sql1(B, "SELECT CONCAT(zgoda_A,'|',imie2,'|',leki,'|',info) FROM CV_PACJENT WHERE kod=2"));
                fg.Close();
            }
        }

        [Fact]
        public void edycja_wizyty_wyczyszczony_pacjent_to_nowy_pacjent_a_bez_bazy_okno_zostaje()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start(ok, true))
            using (okna wew = new okna())   // komunikat z okna wizyty (akcja ok)
            {
                Form_grafik fg = program.grafik(f);
                Control p = program.szukaj(fg, c => c.Tag is CV_wizyta && ((CV_wizyta)c.Tag).graf_id == 3);
                bool otwarte = false;
                ok.gdy("form_wizyta", w =>
                {
                    // lb_clear drops the link to patient 3, so the typed name is meant as a new
                    // patient.
                    klik(program.pole<LinkLabel>(w, "lb_clear"));
                    program.pole<TextBox>(w, "tb_imie").Text = "Adam";
                    program.pole<TextBox>(w, "tb_nazwisko").Text = "Nowy";
                    // For one save, the window's own connection points at an unreachable server:
                    // the window must stay open and show the failure notice, then the real
                    // connection string is restored before the normal save.
                    MySql.Data.MySqlClient.MySqlConnection c = program.pole<MySql.Data.MySqlClient.MySqlConnection>(w, "sc");
                    c.ConnectionString = program.bez_bazy;
                    program.pole<Button>(w, "bt_save").PerformClick();
                    otwarte = !w.IsDisposed;
                    c.ConnectionString = program.cs(B);
                    zapisz(ok, w);
                });
                program.wywolaj(fg, "dk1_Click", new MenuItem { Tag = p.Tag }, EventArgs.Empty);
                Assert.True(otwarte);
                Assert.Equal(new[] { "Brak połączenia z bazą danych. Wizyta nie została zapisana." }, wew.komunikaty);
                // Patient 3 keeps the surname Polskęzbaw, while visit 3 now points to a different
                // patient named Nowy.
                Assert.Equal("Polskęzbaw", program.sql1(B, "SELECT nazwisko FROM CV_PACJENT WHERE kod=3"));
                Assert.Equal("Nowy", program.sql1(B, "SELECT tp.nazwisko FROM CV_GRAFIK tg JOIN CV_PACJENT tp ON tp.kod=tg.pacjent WHERE tg.graf_id=3"));
                fg.Close();
            }
        }
    }
}

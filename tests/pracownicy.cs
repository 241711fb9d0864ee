/*
 * Tests the employee window, which works in ADMIN or USER mode depending on who is logged in.
 * w_oknie opens it through a caller-supplied action, runs the test steps from the window's own
 * message loop, closes and disposes it, and returns its tryb field. wybierz selects a grid row by
 * a column value. The tests cover listing users, login history, blocking, adding a user who must
 * set a password at first login, adding and editing an employee, and saving an absence and working
 * hours.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    public class pracownicy
    {
        const string baza = "t_prac";

        // otwiera okno pracowników tak jak program (otworz) i wykonuje w nim kroki z pętli okna
        // (BeginInvoke, nie z timera okien: komunikaty są wtedy obsłużone); zwraca tryb okna
        static string w_oknie(okna ok, Action otworz, Action<form_prc> kroki)
        {
            form_prc okno = null;
            Exception blad = null;
            // The handler itself only posts the steps; p.Close inside the posted call ends the
            // modal window that otworz opened.
            ok.gdy("form_prc", p => p.BeginInvoke((Action)(() =>
            {
                okno = (form_prc)p;
                // The exception is kept and rethrown after closing, so a failing step still closes
                // the window and lets otworz return.
                try { kroki(okno); } catch (Exception e) { blad = e; }
                p.Close();
            })));
            otworz();
            // If the handler never ran, okno is still null here and Dispose throws a
            // NullReferenceException.
            okno.Dispose();
            if (blad != null) throw blad;
            // tryb is read after Dispose, which still works because only a field is read.
            return program.pole<string>(okno, "tryb");
        }

        static void wybierz(form_prc p, string kolumna, string wartosc)
        {
            DataGridView g = program.pole<DataGridView>(p, "grid1");
            // "" + Value turns a null cell into an empty string. The current cell is set to the
            // row's kod cell to select that row, and First throws if no row matches.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => "" + r.Cells[kolumna].Value == wartosc).Cells["kod"];
        }

        [Fact]
        public void menu_admina_pokazuje_uzytkownikow_historie_logowania_i_blokuje()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(baza, true))
            {
                program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
                Assert.Equal("ADMIN", program.zaloguj(f, "ADMIN", "admin"));
                string loginy = "";
                int historia = 0, szukane = -1;
                // MenuItems[1] is taken by position; with an ADMIN login the window has to open in
                // ADMIN mode.
                Assert.Equal("ADMIN", w_oknie(ok, () => f.Menu.MenuItems[1].PerformClick(), p =>   // "Użytkownicy / Kody dostępu"
                {
                    loginy = string.Join(",", program.pole<DataGridView>(p, "grid1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["login"].Value));
                    wybierz(p, "login", "ADMIN");
                    program.wywolaj(p, "lb_ref_LinkClicked", p, null);
                    // Only rows whose time_in holds a DateTime are counted as login history
                    // entries for ADMIN.
                    historia = program.pole<DataGridView>(p, "grid2").Rows.Cast<DataGridViewRow>().Count(r => r.Cells["time_in"].Value is DateTime);
                    wybierz(p, "nazwisko", "Muchomor");
                    program.pole<CheckBox>(p, "ch_blok").Checked = true;
                    // No row should match, so a Muchomor count of 0 shows "[" was taken literally
                    // rather than as a pattern.
                    program.pole<TextBox>(p, "pole_seek").Text = "Mucho[";   // znak wzorca LIKE szukany dosłownie
                    szukane = program.pole<DataGridView>(p, "grid1").Rows.Cast<DataGridViewRow>().Count(r => "" + r.Cells["nazwisko"].Value == "Muchomor");
                }));
                Assert.Contains("ADMIN", loginy.Split(','));
                Assert.Contains("0000", loginy.Split(','));
                Assert.Equal(1, historia);
                Assert.Equal(0, szukane);
                // The block takes effect in the database after only the checkbox change and
                // closing the window, with no explicit save.
                Assert.Equal("T", program.sql1(baza, "SELECT archiw FROM CV_PRA WHERE nazwisko='Muchomor'"));
            }
        }

        [Fact]
        public void uzytkownik_dodany_i_zablokowany_przez_admina_od_razu_przy_logowaniu()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(baza, true))
            {
                Assert.Equal("ADMIN", program.zaloguj(f, "ADMIN", "admin"));
                w_oknie(ok, () => f.Menu.MenuItems[1].PerformClick(), p =>   // "Użytkownicy / Kody dostępu"
                {
                    Button nowy = program.pole<Button>(p, "bt_new");
                    // bt_new is pressed once to start the entry and again after the fields are
                    // filled.
                    nowy.PerformClick();
                    program.pole<TextBox>(p, "k_im").Text = "Jan";
                    program.pole<TextBox>(p, "k_naz").Text = "Tkacz";
                    program.pole<TextBox>(p, "k_log").Text = "JANT";
                    nowy.PerformClick();
                    wybierz(p, "login", "0000");
                    program.pole<CheckBox>(p, "ch_blok").Checked = true;
                });
                program.wywolaj(f, "bt_log_Click", f, EventArgs.Empty);
                // The result is not checked here; the login label must show the failure text for
                // the blocked 0000.
                program.zaloguj(f, "0000", "0000");
                Assert.Equal("Błędne dane logowania!...", program.pole<Label>(f, "lab_user").Text);
                // Registered before JANT logs in; the text typed into f_ask_name is the same as
                // the password passed to zaloguj next.
                ok.gdy("f_ask_name", a =>
                {
                    program.pole<TextBox>(a, "tb_nazwa").Text = "nowe1";
                    program.pole<Button>(a, "bt_ok").PerformClick();
                });
                Assert.Equal("USER", program.zaloguj(f, "JANT", "nowe1"));
            }
        }

        [Fact]
        public void pracownik_nowy_poprawiony_nieobecnosc_i_godziny_zapisane()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start(baza, true))
            {
                // administrator: przycisk PRACOWNICY otwiera okno ADMIN (dane pracownika)
                Assert.Equal("ADMIN", program.zaloguj(f, "ADMIN", "admin"));
                // Supervision and full permissions are given to 0000 so that a new employee
                // copying them from the selected row would show up in the final check.
                program.sql(baza, "UPDATE CV_PRA SET nadzor='T', uprawnienia='wszystkie' WHERE login='0000'");
                Assert.Equal("ADMIN", w_oknie(ok, () => program.wywolaj(f, "bt_prac_Click", f, EventArgs.Empty), p =>
                {
                    wybierz(p, "login", "0000");   // nowy pracownik nie przejmuje nadzoru ani uprawnień oglądanego
                    Button nowy = program.pole<Button>(p, "bt_new");
                    nowy.PerformClick();
                    program.pole<TextBox>(p, "k_im").Text = "Jan";
                    program.pole<TextBox>(p, "k_naz").Text = "Nowakowski";
                    nowy.PerformClick();
                    wybierz(p, "nazwisko", "Nowakowski");
                    program.pole<Button>(p, "bt_kor").PerformClick();
                    program.pole<TextBox>(p, "k_tel").Text = "221234567";
                    nowy.PerformClick();
                }));
                // The trailing space means uprawnienia is an empty string: with MySQL CONCAT, a
                // NULL in any argument would make the whole result NULL.
                Assert.Equal("221234567 N ", program.sql1(baza, "SELECT CONCAT(telefon, ' ', nadzor, ' ', uprawnienia) FROM CV_PRA WHERE nazwisko='Nowakowski'"));

                // użytkownik 0000: okno USER (nieobecności i planowane godziny)
                program.wywolaj(f, "bt_log_Click", f, EventArgs.Empty);
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                // Answers Yes to the confirmation asked before the absence is saved.
                ok.odpowiedz = DialogResult.Yes;
                Assert.Equal("USER", w_oknie(ok, () => program.wywolaj(f, "bt_prac_Click", f, EventArgs.Empty), p =>
                {
                    wybierz(p, "nazwisko", "Nowakowski");
                    // The absence ends two days from today.
                    program.pole<DateTimePicker>(p, "tb_do").Value = DateTime.Today.AddDays(2);
                    program.pole<ComboBox>(p, "cb_pow").SelectedValue = "ZW";
                    // polska kultura (daty dd.MM.yyyy): daty idą do bazy jako daty, nie tekst kultury
                    System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                    try
                    {
                        program.pole<Button>(p, "bt_dop").PerformClick();
                        program.pole<TextBox>(p, "tb_god").Text = "09:30";
                        program.pole<Button>(p, "bt_zap").PerformClick();
                    }
                    finally { System.Threading.Thread.CurrentThread.CurrentCulture = kultura; }
                }));
                // Today to today+2 counted inclusively gives 3 days, while DATEDIFF below gives 2
                // for the same range.
                Assert.Contains("Czy zapisać zwolnienie lekarskie - dni: 3?", ok.komunikaty);
                Assert.Equal("ZW 2", program.sql1(baza, "SELECT CONCAT(powod, ' ', DATEDIFF(data_do, data_od)) FROM CV_PRA_DAYS WHERE rodzaj='P' AND kod=2"));
                // 09:30 comes from tb_god; 16:00 is not typed by the test.
                Assert.Equal("09:30-16:00", program.sql1(baza, "SELECT CONCAT(godz_od, '-', godz_do) FROM CV_PRA_DAYS WHERE rodzaj='C' AND kod=2"));
            }
        }
    }
}

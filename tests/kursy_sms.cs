/*
 * Checks that exchange rates are fetched from the stub rate server when the stored EUR rate is out
 * of date, and that a failed download leaves the rate table unchanged. It also checks that SMS
 * reminders for tomorrow's visits go only to patients who consented and whose number is not
 * blocked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    public class kursy_sms
    {
        [Fact]
        public void start_z_nieaktualnym_kursem_EUR_pobiera_tabele_dnia()
        {
            // nowa baza: kurs EUR z 2001-01-01, start pobiera tabelę A z zastępnika (stubs/kursy.py)
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_kursy", true))
            {
                // The newest EUR rate date must be today, which shows the table was fetched at
                // startup.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(program.sql1("t_kursy", "SELECT MAX(data) FROM CV_TBK WHERE waluta='EUR'")));
                // COUNT(*) comes back as a long, hence 0L. Any rate for today that is not positive
                // or does not come from an /A/NBP/ table fails the test.
                Assert.Equal(0L, program.sql1("t_kursy", "SELECT COUNT(*) FROM CV_TBK WHERE data=CURDATE() AND (kurs_sr<=0 OR tabela NOT LIKE '%/A/NBP/%')"));
            }
        }

        [Fact]
        public void nieudane_pobranie_zostawia_tabele_kursow_bez_zmian()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_kursy"))
            {
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                program.wywolaj(f, "TBK_MenuItem_Click", f, EventArgs.Empty);
                // First throws if TBK_MenuItem_Click did not open a tab_kur window.
                Form tk = Application.OpenForms.Cast<Form>().First(x => x is tab_kur);
                // The row count and the sum of rates serve as a fingerprint of the table, compared
                // again after the failed download.
                string przed = program.sql1("t_kursy", "SELECT CONCAT(COUNT(*), '/', SUM(kurs_sr)) FROM CV_TBK").ToString();
                // Nothing listens on port 1 of localhost, so the download fails right away.
                typeof(tab_kur).GetField("adres", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tk, "http://127.0.0.1:1/");
                program.wywolaj(tk, "bt_pobierz_Click", tk, EventArgs.Empty);
                // The error message box is answered by ok, which records its text.
                Assert.Contains(ok.komunikaty, k => k.StartsWith("Nie udało się pobrać"));
                Assert.Equal(przed, program.sql1("t_kursy", "SELECT CONCAT(COUNT(*), '/', SUM(kurs_sr)) FROM CV_TBK").ToString());
                tk.Close();
            }
        }

        [Fact]
        public void przypomnienia_tylko_za_zgoda_i_bez_numerow_zablokowanych()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_sms", true))
            {
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                DateTime jutro = DateTime.Today.AddDays(1);
                // Patient 1 consents and has a formatted number, patient 2 has no consent, and
                // patient 3 consents but gets the blocked number below.
                program.sql("t_sms", "INSERT INTO CV_PACJENT (kod, imie, nazwisko, komorka, zgoda_S) VALUES " +
                    "(1, 'Anna', 'Zgoda', '+48 601-000-001', 'T'), (2, 'Jan', 'Brak', '601000002', ''), (3, 'Ewa', 'Blok', '601000003', 'T')");
                // Patient i's visit starts tomorrow at 8+i hours plus 30 minutes, so patient 1 is
                // booked at 09:30.
                for (int i = 1; i <= 3; i++)
                    program.sql("t_sms", "INSERT INTO CV_GRAFIK (pacjent, pracownik, data_start, data_stop) VALUES (" + i + ", 1, '"
                        + jutro.AddHours(8 + i).AddMinutes(30).ToString("yyyy-MM-dd HH:mm") + "', '" + jutro.AddHours(10 + i).ToString("yyyy-MM-dd HH:mm") + "')");
                // Blocks patient 3's number through the program's parameter row, so only patient 1
                // should remain.
                program.pole<DataRow>(f, "rek_par1")["blok_SMS"] = "601000003";
                ok.gdy("form_SMS", s =>
                {
                    program.wywolaj(s, "bt_gen_Click", s, EventArgs.Empty);
                    // zapis z komunikatem po wyjściu z obsługi okna, by okna.akt mogło go zamknąć
                    s.BeginInvoke((Action)(() => program.wywolaj(s, "bt_save_Click", s, EventArgs.Empty)));
                });
                program.wywolaj(f, "bt_SMS_Click", f, EventArgs.Empty);

                DataSet lista = new DataSet();
                // Reads the list that bt_save_Click wrote to lista_sms.xml in the working
                // directory.
                lista.ReadXml("lista_sms.xml");
                DataRow sms = Assert.Single(lista.Tables[0].Rows.Cast<DataRow>());
                // "+48 601-000-001" must appear without the prefix and separators.
                Assert.Equal("601000001", sms["telefon"]);
                Assert.Contains(jutro.ToString("dd.MM.yyyy"), sms["tresc"].ToString());
                // 09:30 is patient 1's start time: 8 + 1 hours plus 30 minutes.
                Assert.Contains("09:30", sms["tresc"].ToString());
            }
        }
    }
}

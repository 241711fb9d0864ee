/*
 * Checks that parameters survive a restart of the program. An admin value saved in the settings
 * window is stored encrypted under kod 0 and is loaded before login. A user's own value changes
 * rek_par1 only after that user logs in. Server settings entered in f_server are written to
 * cv_opc.xml, so the next start reaches the login state. Each window is driven by an action queued
 * with okna.gdy before the menu click that opens it.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    public class ustawienia
    {
        /// <summary>
        /// All tests here share this database name.
        /// </summary>
        const string baza = "t_ustawienia";

        // nowy start programu w tym samym folderze (cv_opc.xml zostaje), jak ponowne uruchomienie
        static Form_KLINIKA restart()
        {
            // The state is static and outlives the previous form, so it is reset before the form
            // is built directly instead of through the start helper.
            Form_KLINIKA.state = "START";
            return new Form_KLINIKA();
        }

        // w oknie ustawień: wpisz wartość parametru w siatce i kliknij Zapisz
        static void zapisz(okna ok, string klucz, string wartosc)
        {
            // Only queues the action, which runs when the next form_par_A opens, so the caller
            // must then invoke the menu handler that opens it.
            ok.gdy("form_par_A", o =>
            {
                foreach (DataGridViewRow r in program.pole<DataGridView>(o, "dg_par").Rows)
                    if (r.Cells["klucz"].Value.ToString() == klucz) r.Cells["wartosc"].Value = wartosc;
                // The click is posted with BeginInvoke, so Zapisz runs from the window's message
                // queue after this handler returns rather than inside it.
                o.BeginInvoke((Action)(() => ((Button)o.Controls["bt_zapisz"]).PerformClick()));
            });
        }

        [Fact]
        public void parametr_admina_wraca_przez_get_par_a_uzytkownika_przez_get_par_prc()
        {
            using (okna ok = new okna())
            {
                // The state is reset here because it is static and may have been left at another
                // value.
                Form_KLINIKA.state = "START";
                using (Form_KLINIKA f = program.start(baza, true))
                {
                    Assert.Equal("ADMIN", program.zaloguj(f, "ADMIN", "admin"));
                    zapisz(ok, "line_ksef_token", "TOKEN-1");
                    program.wywolaj(f, "opcMenuItem_Click", f, EventArgs.Empty);
                }
                // token w bazie zaszyfrowany kluczem "4321"
                Assert.Equal("TOKEN-1", test_bazy.Decrypt((string)program.sql1(baza, "SELECT wartosc FROM CV_PARAMS WHERE kod=0 AND klucz='line_ksef_token'"), true, "4321"));
                using (Form_KLINIKA f = restart())
                {
                    // Right after the restart and before any login, rek_par1 already holds the
                    // admin value, read back and decrypted.
                    Assert.Equal("TOKEN-1", program.pole<DataRow>(f, "rek_par1")["line_ksef_token"]);
                    Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                    zapisz(ok, "day_start", "08:00");
                    // The user opens the settings through a different menu handler than the
                    // admin's opcMenuItem_Click.
                    program.wywolaj(f, "opc_MenuItem_Click", f, EventArgs.Empty);
                }
                using (Form_KLINIKA f = restart())
                {
                    // parametr użytkownika nie zmienia parametrów kod 0
                    Assert.Equal("07:00", program.pole<DataRow>(f, "rek_par1")["day_start"]);
                    Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                    // After the 0000 login, rek_par1 holds that user's own value, which replaces
                    // the 07:00 from kod 0.
                    Assert.Equal("08:00", program.pole<DataRow>(f, "rek_par1")["day_start"]);
                }
            }
        }

        [Fact]
        public void serwer_zapisany_w_f_server_pozwala_dojsc_do_logowania()
        {
            using (okna ok = new okna())
            {
                program.przygotuj(baza, false);
                // serwer, którego nie ma: zły port
                File.WriteAllText("cv_opc.xml", File.ReadAllText("cv_opc.xml").Replace(">3306<", ">3399<"));
                using (Form_KLINIKA f = restart())
                {
                    // With the unreachable server, the start must stop short of the login state.
                    Assert.NotEqual("LOGIN", Form_KLINIKA.state);
                    // Pairs of field name and value, with names at even indexes and values at odd
                    // ones, for both the main and the _bis connection.
                    string[] wpisz = { "sq_name", "127.0.0.1", "sq_port", "3306", "sq_baza", baza, "sq_user", "taltarel", "sq_pass", "taltarel",
                                       "sq_name_bis", "127.0.0.1", "sq_port_bis", "3306", "sq_baza_bis", baza + "_bis", "sq_user_bis", "taltarel", "sq_pass_bis", "taltarel" };
                    ok.gdy("f_server", o =>
                    {
                        for (int i = 0; i < wpisz.Length; i += 2)
                            o.Controls["tb_" + wpisz[i]].Text = wpisz[i + 1];
                        o.BeginInvoke((Action)(() => ((Button)o.Controls["bt_zapisz"]).PerformClick()));
                    });
                    program.wywolaj(f, "ustMenuItem_Click", f, EventArgs.Empty);

                    DataSet ds = new DataSet();
                    ds.ReadXml("cv_opc.xml");
                    DataRow r = ds.Tables[0].Rows[0];
                    for (int i = 0; i < wpisz.Length; i += 2)
                        Assert.Equal(wpisz[i + 1], wpisz[i].StartsWith("sq_port") ? r[wpisz[i]] : test_bazy.Decrypt(r[wpisz[i]].ToString(), true, "1234"));
                }
                using (Form_KLINIKA f = restart())
                {
                    // With the corrected settings the next start now reaches LOGIN.
                    Assert.Equal("LOGIN", Form_KLINIKA.state);
                }
            }
        }
    }
}

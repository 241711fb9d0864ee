/*
 * Drives the clinic program's chat windows through the UI as a user would. Each test starts the
 * program on the t_czat database with demo data, logs in as 0000, seeds CV_CHATS and related
 * tables with SQL, then opens form_CHAT windows for chosen users and calls their handlers by name.
 * Results are read back from the windows' private fields and from the database. The last test has
 * the main form's timer and menu open the messenger instead of building it directly, and it checks
 * the export file written to a local FTP folder.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    public class czat
    {
        /// <summary>
        /// Database name passed to every program.start, program.sql and program.sql1 call in this
        /// class.
        /// </summary>
        const string baza = "t_czat";

        // Komunikator tak, jak tworzy go chat_Thread (tu w wątku testu)
        static form_CHAT komunikator(Form_KLINIKA f, CV_user u)
        {
            // Connection strings and the parameter row come from the main form, so the chat reads
            // the same database as the logged-in program; every test passes "KLN" as the first
            // argument.
            form_CHAT c = new form_CHAT("KLN", program.pole<string>(f, "cs"), program.pole<string>(f, "cs_dod"), program.pole<DataRow>(f, "rek_par1"), u);
            // Showing the form runs its Load event before the caller reads tb_adr, tb_chat or
            // other fields.
            c.Show();
            return c;
        }

        static Form_KLINIKA start()
        {
            // The demo-data link fills the tables before login, and login must report USER or the
            // test stops here.
            Form_KLINIKA f = program.start(baza, true);
            program.wywolaj(f, "lb_demo_Click", f, EventArgs.Empty);
            Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            return f;
        }

        /// <summary>
        /// Recipient for the first two tests: kod 2 matches the kod=2 address row and the nadawca
        /// and adresat numbers in the SQL below.
        /// </summary>
        static CV_user alojzy = new CV_user { kod = 2, imie = "Alojzy", lekarz = "T" };

        [Fact]
        public void wiadomosc_do_pracownika_jest_na_jego_liscie()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            using (form_CHAT c1 = komunikator(f, program.pole<CV_user>(f, "akt_user")))
            {
                DataTable adr = program.pole<DataTable>(c1, "tb_adr");
                // The combo index is the position of the kod=2 row in tb_adr, so the combo is
                // expected to list tb_adr rows in the same order.
                program.pole<ComboBox>(c1, "cb_adr").SelectedIndex = adr.Rows.IndexOf(adr.Select("kod=2")[0]);
                program.pole<TextBox>(c1, "tb_tresc").Text = "Dzień dobry";
                program.wywolaj(c1, "bt_send_Click", c1, EventArgs.Empty);

                using (form_CHAT c2 = komunikator(f, alojzy))
                {
                    // User 2's window is opened after the send, so it must load the new message as
                    // its first row, with the logged-in user's name as the sender.
                    DataRow r = program.pole<DataTable>(c2, "tb_chat").Rows[0];
                    Assert.Equal("Dzień dobry", r["tresc"]);
                    Assert.Equal("Czerwony Kapturek", r["od_kogo"]);
                }
                // A window for user 3 must show no rows: the message reaches only the chosen
                // addressee.
                using (form_CHAT c3 = komunikator(f, new CV_user { kod = 3, lekarz = "T" }))
                    Assert.Empty(program.pole<DataTable>(c3, "tb_chat").Rows);
            }
        }

        [Fact]
        public void odpowiedz_z_form_CHAT_answer_zapisana()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            {
                // Message from user 1 to group LEK with adresat 0, which user 2, a doctor, is
                // expected to see and answer.
                program.sql(baza, "INSERT INTO CV_CHATS (zrodlo, time_rej, nadawca, grupa, adresat, tresc, zlecenie) VALUES ('KOD', NOW(), 1, 'LEK', 0, 'Narada o 12', 0)");
                using (form_CHAT c2 = komunikator(f, alojzy))
                {
                    // Registered before bt_odp_Click because the answer window opens inside that
                    // call; the handler types the reply and sends it.
                    ok.gdy("form_CHAT_answer", a =>
                    {
                        program.pole<RichTextBox>(a, "rt_do").Text = "Będę";
                        program.wywolaj(a, "bt_send_Click", a, EventArgs.Empty);
                    });
                    program.wywolaj(c2, "bt_odp_Click", c2, EventArgs.Empty);
                }
                // Checked after c2 is disposed: the reply must be stored once, linked by base_id 1
                // to the seeded message, and sent from user 2 back to user 1.
                Assert.Equal(1L, program.sql1(baza, "SELECT COUNT(*) FROM CV_CHATS WHERE base_id=1 AND nadawca=2 AND adresat=1 AND tresc LIKE '%Będę'"));
            }
        }

        [Fact]
        public void czat_zlecenia_otwiera_sie_i_zapisuje_wiadomosc()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            {
                // Seeds order 5 for patient 77, one message on that order from user 2 to user 1,
                // and one image row for the order in the t_czat_bis database, which show_pics
                // reads later.
                program.sql(baza, "INSERT INTO CV_PACJENT (kod, imie, nazwisko) VALUES (77, 'Jan', 'Zlecony')");
                program.sql(baza, "INSERT INTO CV_ZLECENIA (zlecenie, pacjent, pracownik, opis) VALUES (5, 77, 1, 'Kontrola')");
                program.sql(baza, "INSERT INTO CV_CHATS (zrodlo, time_rej, nadawca, grupa, adresat, tresc, zlecenie) VALUES ('KOD', NOW(), 2, 'KOD', 1, 'Pacjent czeka', 5)");
                program.sql(baza + "_bis", "INSERT INTO CV_IMG2 (zlecenie, nazwa, picture, thumb) VALUES (5, 'zdjęcie', '', " +
                    "FROM_BASE64('iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=='))");
                using (form_CHAT c1 = komunikator(f, program.pole<CV_user>(f, "akt_user")))
                {
                    // A double-click on the chat grid opens the order chat, found by the same
                    // XHAT_000005000000 name that the constructor call below passes for order 5.
                    program.wywolaj(c1, "dg_chat_CellDoubleClick", c1, null);
                    Form z = Application.OpenForms.Cast<Form>().First(x => x.Name == "XHAT_000005000000");
                    Assert.Contains("Jan Zlecony", program.pole<RichTextBox>(z, "rt_info").Text);
                    Assert.Contains("Pacjent czeka", program.pole<RichTextBox>(z, "rt_old").Text);
                    program.pole<RichTextBox>(z, "rt_do").Text = "Już idę";
                    // The send button reacts to MouseDown, so a left-button press is simulated;
                    // the stored row must carry pacjent 77, which comes from order 5 and is not
                    // typed in.
                    program.wywolaj(z, "bt_send_MouseDown", z, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.Equal(1L, program.sql1(baza, "SELECT COUNT(*) FROM CV_CHATS WHERE zlecenie=5 AND pacjent=77 AND nadawca=1 AND tresc LIKE '%Już idę'"));
                    Assert.Contains("Już idę", program.pole<RichTextBox>(z, "rt_old").Text);
                    program.wywolaj(z, "show_pics", 5);   // odświeżenie miniatur jak timer2
                    Assert.Single(program.pole<System.Collections.Generic.List<PictureBox>>(z, "lista_pcb"));
                    z.Close();
                    Assert.False(program.pole<Timer>(z, "timer1").Enabled);   // zamknięte okno nie odpytuje bazy
                }
                // zlecenie przejęte przez innego lekarza: okno zamyka się od razu, timery nie ruszają
                program.sql(baza, "INSERT INTO CV_MINE (zlecenie, status, pracownik) VALUES (5, 'T', 2)");
                form_CHAT_zlec zz = new form_CHAT_zlec(program.pole<string>(f, "cs"), program.pole<string>(f, "cs_dod"), program.pole<DataRow>(f, "rek_par1"), program.pole<CV_user>(f, "akt_user"), 5, -1, -1, "XHAT_000005000000", "");
                Assert.True(zz.IsDisposed);
                Assert.False(program.pole<Timer>(zz, "timer1").Enabled);
            }
        }

        [Fact]
        public void czat_z_timera_i_menu_w_watku_programu_z_czatem_zlecenia()
        {
            // Local FTP folder, emptied first so the single-file check below counts only this
            // test's export.
            string folder = "/tmp/taltarel_ftp/czat";
            System.IO.Directory.CreateDirectory(folder);
            foreach (string p in System.IO.Directory.GetFiles(folder)) System.IO.File.Delete(p);
            using (okna ok = new okna())
            using (Form_KLINIKA f = start())
            {
                DataRow rkp = program.pole<DataRow>(f, "rek_par1");
                // FTP and temp settings are put on the parameter row that the program reads when
                // it sends.
                rkp["ftp_server"] = "127.0.0.1:8021"; rkp["ftp_user"] = "ftp_user"; rkp["ftp_pass"] = "ftp_pass";
                rkp["ftp_fol_exp"] = "czat"; rkp["temp_pth"] = System.IO.Path.GetTempPath();
                program.sql(baza, "INSERT INTO CV_PACJENT (kod, imie, nazwisko) VALUES (77, 'Jan', 'Zlecony')");
                program.sql(baza, "INSERT INTO CV_ZLECENIA (zlecenie, pacjent, pracownik, opis) VALUES (5, 77, 1, 'Kontrola')");
                // Five messages on order 5 alternate direction: nadawca is i%2+1 and adresat is
                // 2-i%2, so i=1 gives 2 to 1, i=2 gives 1 to 2, and so on up to i=5, which gives 2
                // to 1.
                for (int i = 1; i <= 5; i++)
                    program.sql(baza, "INSERT INTO CV_CHATS (zrodlo, time_rej, nadawca, grupa, adresat, tresc, zlecenie) VALUES ('KOD', NOW() + INTERVAL 1 SECOND, " + (i % 2 + 1) + ", 'KOD', " + (2 - i % 2) + ", 'Wiadomość " + i + "', 5)");
                program.wywolaj(f, "timer1_Tick", f, EventArgs.Empty);   // nowe wiadomości: timer otwiera komunikator
                // Polls for up to 3000 ms until the MAIN_CHAT form exists.
                Assert.True(program.czekaj(() => Application.OpenForms["MAIN_CHAT"] != null, 3000));
                Form c = Application.OpenForms["MAIN_CHAT"];
                Assert.False(c.InvokeRequired);   // w wątku programu
                // bt_zlec_Click opens the order chat for order 5, and its history must hold all
                // five seeded messages.
                program.wywolaj(c, "bt_zlec_Click", c, EventArgs.Empty);
                Form z = Application.OpenForms["XHAT_000005000000"];
                for (int i = 1; i <= 5; i++) Assert.Contains("Wiadomość " + i, program.pole<RichTextBox>(z, "rt_old").Text);
                program.pole<RichTextBox>(z, "rt_do").Text = "Już idę";
                program.wywolaj(z, "bt_send_MouseDown", z, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(1L, program.sql1(baza, "SELECT COUNT(*) FROM CV_CHATS WHERE zlecenie=5 AND nadawca=1 AND tresc LIKE '%Już idę'"));
                // Sending must also write exactly one CV_MCH_*.TXT file to the FTP folder set
                // above.
                Assert.Single(System.IO.Directory.GetFiles(folder, "CV_MCH_*.TXT"));
                z.Close();
                c.Close();
                program.wywolaj(f, "chatMenuItem_Click", f, EventArgs.Empty);   // program działa dalej: komunikator z menu
                // After both windows are closed, the menu item must open exactly one new
                // messenger, which is then closed by name.
                Assert.Single(Application.OpenForms.OfType<form_CHAT>());
                Application.OpenForms["MAIN_CHAT"].Close();
            }
        }
    }
}

/*
 * Edits program parameters in a key/value grid built from test_bazy.lista_parametrow. Internal
 * keys are skipped, and for non-admin users so is every key outside par_user. Server keys are read
 * decoded from the settings file row, and the rest come from p_set. Each row's Tag keeps its
 * starting value, so saving writes only changed rows: to CV_PARAMS under kod 0 or the user's code,
 * into p_set, and for admins into the settings file. Server keys go only to that file and set Tag
 * "1". Colour keys are edited through form_color.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    /// <summary>
    /// Ustawienia programu: siatka parametr / wartość z listy test_bazy.lista_parametrow(),
    /// wartości z p_set. Zapis zmienionych do CV_PARAMS: kod 0 dla "ADMIN", aku.kod dla "USER" (tylko to,
    /// czego get_par_prc nie bierze z parametrów kod 0). Pola serwera jak w f_server (cv_opc.xml);
    /// Tag "1" = zmieniono serwer, trzeba uruchomić program ponownie; inaczej "0".
    /// </summary>
    public class form_par_A : Form
    {
        DataTable tab_par;
        DataRow p_set;
        string plk_par = "";
        string cs = "";
        string state = "";
        CV_user aku;
        DataGridView dg_par;

        // parametry użytkownika - te, których get_par_prc nie kopiuje z parametrów kod 0
        static string[] par_user = { "oddzial", "opis_dod", "use_dod", "line_num", "tryb_spec", "typ_SRV",
            "post_server2", "post_port2", "foot_line1", "foot_line2", "foot_line3", "foot_tel1", "foot_tel2",
            "foot_fax", "foot_www", "sub_line", "swift_PLN", "swift_EUR", "swift_USD", "swift_VAT",
            "timer_crm", "timer_cht", "kom_start", "temp_pth", "fisk_pth", "fullrow", "grafik", "graf_mies",
            "del_male", "set_chri", "set_east", "hour_hgh", "panel_wdh", "day_start", "day_stop",
            "printer_1", "printer_2", "printer_3", "printer_4", "printer_5", "printer_6", "pom_orgp", "use_duplex",
            "attach_0", "attach_1", "attach_2", "attach_3", "attach_4", "attach_5", "attach_6", "attach_7",
            "attach_8", "attach_9" };
        // nie do edycji w siatce: klucz, daty, obrazy w base64
        static string[] par_pomin = { "kod", "time_img", "time_rej", "time_upd", "logo", "logo_tmp", "logo_firma", "faksymile" };
        // dane z licencji - nadpisywane przy każdym starcie, tylko do odczytu
        static string[] par_licencja = { "line_adr1", "line_adr2", "line_adr3", "line_nip", "wersja" };

        public form_par_A(DataTable tab_par, DataRow p_set, string plk_par, string cs, string state, CV_user aku)
        {
            this.tab_par = tab_par;
            this.p_set = p_set;
            this.plk_par = plk_par;
            this.cs = cs;
            this.state = state;
            this.aku = aku;
            this.Tag = "0";
            this.Text = (state == "ADMIN") ? "Ustawienia / Parametry" : "Ustawienia użytkownika";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(700, 600);

            dg_par = new DataGridView();
            dg_par.Name = "dg_par";
            dg_par.Dock = DockStyle.Fill;
            dg_par.AllowUserToAddRows = false;
            dg_par.AllowUserToDeleteRows = false;
            dg_par.RowHeadersVisible = false;
            dg_par.Columns.Add("klucz", "Parametr");
            dg_par.Columns.Add("wartosc", "Wartość");
            dg_par.Columns["klucz"].ReadOnly = true;
            dg_par.Columns["klucz"].Width = 200;
            dg_par.Columns["wartosc"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dg_par.CellDoubleClick += new DataGridViewCellEventHandler(dg_par_CellDoubleClick);

            string[,] lista = test_bazy.lista_parametrow();
            // The list has four columns per key, so Length / 4 is the number of keys; for example,
            // 100 keys give Length 400, which yields 100 rows.
            int ileg = lista.Length / 4;
            for (int i = 0; i < ileg; i++)
            {
                string key = lista[i, 0];
                if (Array.IndexOf(par_pomin, key) >= 0)
                    continue;
                // Non-admin users see only keys from par_user.
                if (state != "ADMIN" && Array.IndexOf(par_user, key) < 0)
                    continue;
                string val = "";
                if (key.StartsWith("sq_"))
                {
                    // serwer - z cv_opc.xml, odszyfrowany
                    val = f_server.odszyfruj(key, tab_par.Rows[0][key].ToString());
                }
                else if (p_set.Table.Columns.Contains(key))
                {
                    val = p_set[key].ToString();
                }
                // Keys missing from both sources appear with an empty value.
                int nr = dg_par.Rows.Add(key, val);
                // wartość początkowa - zapisywane są tylko zmienione
                dg_par.Rows[nr].Tag = val;
                DataGridViewCell cell = dg_par.Rows[nr].Cells["wartosc"];
                if (Array.IndexOf(par_licencja, key) >= 0)
                {
                    cell.ReadOnly = true;
                    cell.Style.BackColor = Color.LightGray;
                }
                // Keys starting with color_ and not ending in "n" get a read-only cell edited by
                // double click; for example, color_ab opens the picker, while color_xn stays as
                // plain text.
                if (key.StartsWith("color_") && !key.EndsWith("n"))
                {
                    // kolor wybierany z form_color (dwuklik)
                    cell.ReadOnly = true;
                    cell.Style.BackColor = kolor(val);
                }
            }

            Button bt_zapisz = new Button();
            bt_zapisz.Name = "bt_zapisz";
            bt_zapisz.Text = "Zapisz";
            bt_zapisz.Dock = DockStyle.Bottom;
            bt_zapisz.Height = 30;
            bt_zapisz.Click += new EventHandler(bt_zapisz_Click);

            this.Controls.Add(dg_par);
            this.Controls.Add(bt_zapisz);
        }

        private void dg_par_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string key = dg_par.Rows[e.RowIndex].Cells["klucz"].Value.ToString();
            if (!key.StartsWith("color_") || key.EndsWith("n"))
                return;
            form_color fc = new form_color();
            object t0 = fc.Tag;
            fc.ShowDialog();
            // zamknięte bez wyboru - Tag to nadal tablica z konstruktora
            if (fc.Tag == t0)
                return;
            int[] k = (int[])fc.Tag;
            // Stored as "R;G;B"; for example, {255, 128, 0} becomes "255;128;0".
            string val = k[0].ToString() + ";" + k[1].ToString() + ";" + k[2].ToString();
            DataGridViewCell cell = dg_par.Rows[e.RowIndex].Cells["wartosc"];
            cell.Value = val;
            cell.Style.BackColor = kolor(val);
        }

        // "R;G;B" -> kolor, błędny zapis -> biały
        private Color kolor(string val)
        {
            try
            {
                string[] k = val.Split(';');
                return Color.FromArgb(Convert.ToInt32(k[0]), Convert.ToInt32(k[1]), Convert.ToInt32(k[2]));
            }
            catch
            {
                return Color.White;
            }
        }

        private void bt_zapisz_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so the loop sees its value.
            dg_par.EndEdit();
            int kod = (state == "ADMIN") ? 0 : aku.kod;
            MySqlConnection sc = new MySqlConnection(cs);
            try
            {
                sc.Open();
            }
            catch
            { }
            // Without a connection nothing is saved: not CV_PARAMS, p_set or the settings file.
            // The form stays open.
            if (sc.State != ConnectionState.Open)
            {
                MessageBox.Show("Brak połączenia z bazą danych - ustawienia nie zostały zapisane...");
                return;
            }
            // klucze już zapisane dla tego kodu
            List<string> jest = new List<string>();
            // Keys already stored for this kod decide, key by key, whether to UPDATE or INSERT.
            MySqlCommand cmd = new MySqlCommand("SELECT klucz FROM CV_PARAMS WHERE kod=@kod", sc);
            cmd.Parameters.AddWithValue("@kod", kod);
            MySqlDataReader rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                jest.Add(rd.GetString(0));
            }
            rd.Close();

            DataRow rx = tab_par.Rows[0];
            bool restart = false;
            foreach (DataGridViewRow r in dg_par.Rows)
            {
                string key = r.Cells["klucz"].Value.ToString();
                string val = (r.Cells["wartosc"].Value ?? "").ToString();
                // An empty cell reads as "", so clearing a value that was already empty is not a
                // change.
                if (Array.IndexOf(par_licencja, key) >= 0 || val == r.Tag.ToString())
                    continue;
                if (key.StartsWith("sq_"))
                {
                    // serwer tylko w cv_opc.xml, jak f_server
                    string nowa = f_server.szyfruj(key, val.Trim());
                    // The restart flag is set only when the encoded text differs from what the row
                    // holds.
                    if (rx[key].ToString() != nowa)
                    {
                        rx[key] = nowa;
                        restart = true;
                    }
                    // Server keys never reach CV_PARAMS or p_set.
                    continue;
                }
                if (state == "ADMIN" && tab_par.Columns.Contains(key))
                {
                    // get_par bierze część z tych pól z cv_opc.xml
                    rx[key] = val;
                }
                if (p_set.Table.Columns.Contains(key))
                {
                    p_set[key] = val;
                }
                string zap = val;
                // This key is stored encoded in CV_PARAMS, while p_set keeps the plain text.
                if (key == "line_ksef_token")
                {
                    zap = test_bazy.Encrypt(val, true, "4321");
                }
                string zapytanie = "INSERT INTO CV_PARAMS (kod, klucz, wartosc, time_rej, time_upd) VALUES (@kod, @klucz, @wartosc, NOW(), NOW())";
                if (jest.Contains(key))
                {
                    zapytanie = "UPDATE CV_PARAMS SET wartosc=@wartosc, time_upd=NOW() WHERE kod=@kod AND klucz=@klucz";
                }
                cmd = new MySqlCommand(zapytanie, sc);
                cmd.Parameters.AddWithValue("@kod", kod);
                cmd.Parameters.AddWithValue("@klucz", key);
                cmd.Parameters.AddWithValue("@wartosc", zap);
                // One statement per changed key, all on the single connection opened above.
                cmd.ExecuteNonQuery();
            }
            sc.Close();
            sc.Dispose();

            // Only admins write the settings file, which also carries any server changes made
            // above.
            if (state == "ADMIN")
            {
                try
                {
                    tab_par.WriteXml(plk_par);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie udało się zapisać ustawień (" + plk_par + "): " + ex.Message);
                }
            }
            if (restart)
            {
                MessageBox.Show("Zmieniono ustawienia serwera - uruchom program ponownie...");
                // Tag "1" tells the caller a restart is needed; the form closes in both cases.
                this.Tag = "1";
            }
            else
            {
                MessageBox.Show("Ustawienia zapisane");
            }
            Close();
        }
    }
}

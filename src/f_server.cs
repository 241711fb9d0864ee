/*
 * Shows the main and auxiliary database server settings from the first row of the settings table,
 * with one labelled text box per field. The constructor fills each box by decoding the stored
 * value. Saving encodes each trimmed box back into that same row and writes the whole table to the
 * settings file as XML. Port fields pass through both directions unchanged. The static
 * encode/decode helpers are also called by form_par_A, so both forms store the server fields in
 * the same way.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TALTAREL
{
    /// <summary>
    /// Dane serwera bazy głównej i pomocniczej (pola sq_* wiersza tab_par, plik cv_opc.xml).
    /// Pokazuje je odszyfrowane, zapisuje zaszyfrowane (porty jawnie); Tag "1" = zapisano,
    /// program trzeba uruchomić ponownie; Tag "0" = bez zmian.
    /// </summary>
    public class f_server : Form
    {
        /// <summary>
        /// Only row 0 is read and written, so the table needs at least one row with a column for
        /// every name in pola.
        /// </summary>
        DataTable tab_par;
        string plk_par = "";
        /// <summary>
        /// Box i edits field pola[i]; the save loop relies on this shared index.
        /// </summary>
        TextBox[] tb_pola;

        // pola serwera w cv_opc.xml i ich opisy
        static string[] pola = { "sq_name", "sq_port", "sq_baza", "sq_user", "sq_pass",
                                 "sq_name_bis", "sq_port_bis", "sq_baza_bis", "sq_user_bis", "sq_pass_bis" };
        /// <summary>
        /// Parallel to pola: label i shows opisy[i], so both arrays must keep the same length and
        /// order.
        /// </summary>
        static string[] opisy = { "Serwer bazy danych", "Port", "Nazwa bazy", "Login", "Hasło",
                                  "Serwer bazy pomocniczej", "Port", "Nazwa bazy pomocniczej", "Login", "Hasło" };

        public f_server(DataTable tab_par, string plk_par, string cs, string state)
        {
            this.tab_par = tab_par;
            this.plk_par = plk_par;
            this.Tag = "0";
            this.Text = "Ustawienia serwera";
            this.StartPosition = FormStartPosition.CenterParent;
            // Ten rows of 25 px plus 50 px for the button: 25 * 10 + 50 = 300.
            this.ClientSize = new Size(420, 25 * pola.Length + 50);

            DataRow rx = tab_par.Rows[0];
            tb_pola = new TextBox[pola.Length];
            for (int i = 0; i < pola.Length; i++)
            {
                Label lb = new Label();
                lb.Text = opisy[i];
                lb.Left = 5;
                lb.Top = 8 + 25 * i;
                lb.Width = 150;
                this.Controls.Add(lb);

                TextBox tb = new TextBox();
                tb.Name = "tb_" + pola[i];
                tb.Left = 160;
                tb.Top = 5 + 25 * i;
                tb.Width = 250;
                tb.Text = odszyfruj(pola[i], rx[pola[i]].ToString());
                this.Controls.Add(tb);
                tb_pola[i] = tb;
            }

            Button bt_zapisz = new Button();
            bt_zapisz.Name = "bt_zapisz";
            bt_zapisz.Text = "Zapisz";
            bt_zapisz.Left = 160;
            // 15 + 25 * 10 = 265, just below the last text box at 5 + 25 * 9 = 230.
            bt_zapisz.Top = 15 + 25 * pola.Length;
            bt_zapisz.Width = 100;
            bt_zapisz.Click += new EventHandler(bt_zapisz_Click);
            this.Controls.Add(bt_zapisz);
        }

        private void bt_zapisz_Click(object sender, EventArgs e)
        {
            DataRow rx = tab_par.Rows[0];
            for (int i = 0; i < pola.Length; i++)
            {
                // All ten fields are re-encoded and overwritten, including unchanged ones.
                rx[pola[i]] = szyfruj(pola[i], tb_pola[i].Text.Trim());
            }
            try
            {
                // If this write fails, the row already holds the new values in memory, but Tag
                // stays "0" and the form stays open.
                tab_par.WriteXml(plk_par);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się zapisać ustawień (" + plk_par + "): " + ex.Message);
                return;
            }
            MessageBox.Show("Ustawienia serwera zapisane - uruchom program ponownie...");
            // Tag becomes "1" only after a successful write.
            this.Tag = "1";
            Close();
        }

        // porty jawnie, pozostałe pola serwera szyfrowane kluczem "1234"
        internal static string szyfruj(string pole, string wartosc)
        {
            // StartsWith matches both sq_port and sq_port_bis.
            if (pole.StartsWith("sq_port"))
                return wartosc;
            return test_bazy.Encrypt(wartosc, true, "1234");
        }

        internal static string odszyfruj(string pole, string wartosc)
        {
            if (pole.StartsWith("sq_port"))
                return wartosc;
            return test_bazy.Decrypt(wartosc, true, "1234");
        }
    }
}

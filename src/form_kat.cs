/*
 * Lists the rows of table CV_KAT in a read-only grid, copies the selected row's code and name into
 * two text boxes, and saves those boxes back as a new or changed row. The field ak_id links these
 * steps: entering a grid row sets it from that row's kat_id, the "new" link resets it to 0, and
 * saving inserts when it is 0 and updates when it is positive. Both database methods open the
 * caller's connection only if it is closed and close it again only in that case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;            //dla bazy!!!


namespace TALTAREL
{
    public partial class form_kat : Form
    {
        /// <summary>
        /// Connection handed in by the caller; this form opens and closes it but never disposes it.
        /// </summary>
        private MySqlConnection sc;

        /// <summary>
        /// Key of the row being edited; 0 means the next save inserts a new row.
        /// </summary>
        int ak_id;
        string ak_kod = "";
        string ak_naz = "";

        public form_kat(MySqlConnection scc)
        {
            sc = scc;
            InitializeComponent();

            ref_list();
        }

        private void ref_list()
        {
            string q = "SELECT * FROM CV_KAT";
            bool zmj = false;
            // zmj records that this method opened the connection, so a connection the caller left
            // open stays open. A failed open is swallowed and the table simply stays empty.
            if (sc.State != ConnectionState.Open) {
                zmj = true;
                try {
                    sc.Open();
                } catch { }
            }
            DataTable dt = new DataTable();
            if (sc.State == ConnectionState.Open) {
                MySqlDataAdapter dataadapter = new MySqlDataAdapter(q, sc);
                dataadapter.Fill(dt);
            }
            if (zmj) {
                sc.Close();
            }

            grid1.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid1.RowTemplate.Height = 18;
            grid1.AllowUserToAddRows = false;
            grid1.ReadOnly = true;
            grid1.RowHeadersVisible = false;
            grid1.AllowUserToResizeRows = false;
            cv_proc.kolumny(grid1, dt);
            grid1.DataSource = dt;

            //ustawienie kolumn widocznych
            grid1.AutoGenerateColumns = false;
            // Every column is hidden first, and only kategoria and nazwa are shown again below.
            for (int j = 0; j < grid1.ColumnCount; j++) {
                grid1.Columns[j].Visible = false;
            }

            // The lookups by column name run only when rows came back, so an empty or failed load
            // leaves every column hidden.
            if (dt.Rows.Count > 0) {            //jeśli jest coś w bazie
                grid1.Columns["kategoria"].DisplayIndex = 0;
                grid1.Columns["kategoria"].HeaderText = "Kod";
                grid1.Columns["kategoria"].Width = 60;
                grid1.Columns["kategoria"].Visible = true;

                grid1.Columns["nazwa"].DisplayIndex = 1;
                grid1.Columns["nazwa"].HeaderText = "Nazwa";
                grid1.Columns["nazwa"].Width = 200;
                grid1.Columns["nazwa"].Visible = true;

            }
            set_ro(true);
        }

        private void grid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            set_ro(true);
            int index = e.RowIndex;
            // A negative index has no data row, so the text boxes keep their current contents.
            if (index < 0)
                return;

            DataGridViewRow dgrow = grid1.Rows[index];
            ak_id = 0;
            try {
                // A missing or non-numeric kat_id leaves ak_id at 0, so a later save would insert
                // instead of update.
                ak_id = Convert.ToInt32(dgrow.Cells["kat_id"].Value);
            } catch { }

            ak_kod = dgrow.Cells["kategoria"].Value.ToString();
            ak_naz = dgrow.Cells["nazwa"].Value.ToString();

            tb_kat.Text = ak_kod;
            tb_naz.Text = ak_naz;

        }

        private void set_ro(bool ro)
        {
        }

        private void form_kat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27) {              //Esc
                this.Close();
            }
        }

        private void lb_new_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With ak_id at 0 the next save builds an INSERT.
            ak_id = 0;
            tb_kat.Text = "";
            tb_kat.Select();
            tb_naz.Text = "";

            set_ro(false);
        }


        private void lb_kor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tb_kat.Select();
            set_ro(false);
        }

        private void lb_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //zapisujemy bazę
            string kat = tb_kat.Text.Replace("'", "`").Replace("\\", "/");
            // As with kat, apostrophes become backticks and backslashes become slashes before the
            // values are bound as parameters.
            string nazwa = tb_naz.Text.Replace("'", "`").Replace("\\", "/");

            // The check runs after the replacements, so a lone apostrophe counts as non-empty
            // text.
            if (kat.Length == 0 || nazwa.Length == 0) {
                MessageBox.Show("Kod kategorii i jej nazwa nie mogą być puste", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string q = "INSERT INTO CV_KAT (kategoria, nazwa) VALUES (";
            q += "@kat, @nazwa) ";
            // Any positive ak_id switches to an UPDATE of that kat_id; @id is bound for both
            // queries but only the UPDATE uses it.
            if (ak_id > 0) {        //update
                q = "UPDATE CV_KAT SET ";
                q += "kategoria=@kat, ";
                q += "nazwa=@nazwa ";
                q += "WHERE kat_id=@id";
            }

            MySqlCommand ezc = new MySqlCommand(q, sc);
            ezc.Parameters.AddWithValue("@kat", kat);
            ezc.Parameters.AddWithValue("@nazwa", nazwa);
            ezc.Parameters.AddWithValue("@id", ak_id);
            // Same open-only-if-closed rule as ref_list; if opening fails, nothing runs and no
            // message is shown.
            bool zmj = false;
            if (sc.State != ConnectionState.Open) {
                zmj = true;
                try {
                    sc.Open();
                } catch { }
            }
            // Database errors are shown to the user here; the list is reloaded even when nothing was
            // saved.
            if (sc.State == ConnectionState.Open) {
                try {
                    ezc.ExecuteNonQuery();
                } catch (Exception ex) {
                    MessageBox.Show("Nie udało się zapisać kategorii: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (zmj) {
                sc.Close();
            }

            // Reloading from the database makes the grid show the stored rows, including one just
            // inserted.
            ref_list();

        }
    }
}

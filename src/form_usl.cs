using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TALTAREL
{
    public partial class form_usl : Form
    {
        private MySqlConnection sc;
        // Atrybuty przechowujące identyfikator usługi, kod usługi oraz jej opis
        private int ak_id; // Identyfikator usługi w bazie danych
        private string ak_usl = ""; // Kod bieżącej usługi
        private string ak_ops = ""; // Opis bieżącej usługi

        private DataTable tb_kat; // Tabela przechowująca dostępne kategorie usług
        private bool do_ref = false; // Flaga określająca, czy należy odświeżyć dane w siatce

        public form_usl(MySqlConnection scc)
        {
            sc = scc;
            InitializeComponent();
            init();
            ref_list();
        }

        private void init()
        {
            // --- INICJALIZACJA LISTY STAWEK VAT ---
            DataTable temp_tb = new DataTable();
            temp_tb.Columns.Add("vat", typeof(int));        // Kolumna wartości liczbowej stawki (np. 23)
            temp_tb.Columns.Add("opis", typeof(string));    // Kolumna opisu (np. "23%")

            // Dodawanie predefiniowanych wartości stawek VAT
            temp_tb.Rows.Add(23, "23%");
            temp_tb.Rows.Add(8, "8%");
            temp_tb.Rows.Add(5, "5%");
            temp_tb.Rows.Add(0, "0%");
            // Negative codes keep the column numeric while marking exempt and not-subject rates;
            // gross price arithmetic counts them as 0%.
            temp_tb.Rows.Add(-1, "zw");   // -1 oznacza zwolniony z VAT
            temp_tb.Rows.Add(-2, "np");   // -2 oznacza nie podlega

            // Przypisanie danych do kontrolki ComboBox
            cb_vat.DataSource = temp_tb;
            cb_vat.DisplayMember = "opis";      // Wyświetlany tekst
            cb_vat.ValueMember = "vat";         // Wartość faktyczna
            cb_vat.SelectedValue = 23;          // Domyślny wybór 23%        

            // --- INICJALIZACJA KATEGORII USŁUG ---
            tb_kat = new DataTable();
            tb_kat.Columns.Add("kategoria", typeof(string)); // Kod kategorii
            tb_kat.Columns.Add("nazwa", typeof(string));     // Pełna nazwa kategorii
            DataColumn temp_c = new DataColumn("opis_guzika", typeof(string));
            // Computed column, so the dropdown text tracks kategoria and nazwa without being
            // stored in CV_KAT.
            temp_c.Expression = "kategoria+'   -   '+nazwa"; // Połączenie kodu i nazwy w jednym polu
            tb_kat.Columns.Add(temp_c);

            // --- POBIERANIE DANYCH Z BAZY DANYCH ---
            bool is_closed = false;
            // The caller owns the connection; it is opened here only if needed and put back to its
            // earlier state below.
            if (sc.State != ConnectionState.Open)
            {
                is_closed = true;
                // A failed open is swallowed; the State check that follows decides whether any
                // query runs.
                try { sc.Open(); } catch { } // Otwarcie połączenia, jeśli jest zamknięte
            }

            if (sc.State == ConnectionState.Open)
            {
                // Pobranie listy wszystkich kategorii usług z tabeli CV_KAT
                MySqlDataAdapter adapter = new MySqlDataAdapter("SELECT * FROM CV_KAT ", sc);
                adapter.Fill(tb_kat);

                cb_kat.DataSource = tb_kat;
                cb_kat.ValueMember = "kategoria";         // Wartość przechowywana w kontrolce to kod kategorii
                cb_kat.DisplayMember = "opis_guzika";     // Użytkownikowi wyświetla się pełna (opisowa) nazwa
                cb_kat.DropDownWidth = 200;               // Szerokość listy rozwijanej dla czytelności długich nazw
            }

            // --- PRZYWRACANIE STANU POŁĄCZENIA ---
            if (is_closed) { sc.Close(); } // Zamknięcie połączenia, jeśli wcześniej było zamknięte
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt_kat_Click(object sender, EventArgs e)
        {
            // Otwarcie okna modalnego do zarządzania kategoriami usług
            form_kat fk = new form_kat(sc);
            // Category changes made in this dialog are not reloaded into cb_kat, which is filled
            // once in init.
            fk.ShowDialog();
            
        }
        private void form_usl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is Escape; KeyPreview on the form lets this close it from any control.
            if ((int)e.KeyChar == 27)
            {
                Close();
            }
        }

        private void ref_list()
        {
            string list = "SELECT tu.*, tk.nazwa FROM ";
            list += "CV_USLUGI tu ";
            list += "LEFT JOIN CV_KAT tk ON tk.kategoria=tu.kategoria ";
            list += "ORDER BY tu.kategoria ";

            bool con_cls = false;
            if (sc.State != ConnectionState.Open)
            {
                con_cls = true;
                try { sc.Open(); } catch { }
            }
            DataTable tb = new DataTable();
            if (sc.State == ConnectionState.Open)
            {
                MySqlDataAdapter da = new MySqlDataAdapter(list, sc);
                da.Fill(tb);
            }
            if (con_cls) { sc.Close(); }

            grid1.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid1.RowTemplate.Height = 18;
            grid1.AllowUserToAddRows = false;
            grid1.ReadOnly = true;
            grid1.RowHeadersVisible = false;
            grid1.AllowUserToResizeRows = false;
            // Auto-generation is on only while binding so the grid builds one column per result
            // field, then off so later rebinds keep this layout.
            cv_proc.kolumny(grid1, tb);

            //Przypisanie danych z tabeli do gridu
            grid1.DataSource = tb;
            grid1.AutoGenerateColumns = false;

            // Hide every column first, then reveal the chosen ones; any other field from tu.*
            // stays hidden.
            for (int i = 0;i<grid1.ColumnCount;i++)
            {
                grid1.Columns[i].Visible = false;
            }
            // Named columns are touched only when rows came back; with an empty or failed query
            // the columns may not exist.
            if (tb.Rows.Count > 0)
            {
                grid1.Columns["kod"].DisplayIndex = 0;
                grid1.Columns["kod"].HeaderText = "Kod_usl.";
                grid1.Columns["kod"].Width = 60;
                grid1.Columns["kod"].Visible = true;

                grid1.Columns["opis"].DisplayIndex = 1;
                grid1.Columns["opis"].HeaderText = "Opis";
                grid1.Columns["opis"].Width = 300;
                grid1.Columns["opis"].Visible = true;

                grid1.Columns["kategoria"].DisplayIndex = 3;
                grid1.Columns["kategoria"].HeaderText = "Kat.";
                grid1.Columns["kategoria"].Width = 60;
                grid1.Columns["kategoria"].Visible = true;

                grid1.Columns["nazwa"].DisplayIndex = 4;
                grid1.Columns["nazwa"].HeaderText = "Nazwa kategorii";
                grid1.Columns["nazwa"].Width = 150;
                grid1.Columns["nazwa"].Visible = true;

                grid1.Columns["cena"].DisplayIndex = 5;
                grid1.Columns["cena"].HeaderText = "Cen.netto";
                grid1.Columns["cena"].Width = 70;
                grid1.Columns["cena"].Visible = true;
                // Kolumna "cena" powinna byc wyjustowana do prawej
                grid1.Columns["cena"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                grid1.Columns["waluta"].DisplayIndex = 6;
                grid1.Columns["waluta"].HeaderText = "Wal.";
                grid1.Columns["waluta"].Width = 40;
                grid1.Columns["waluta"].Visible = true;

                grid1.Columns["vat"].DisplayIndex = 7;
                grid1.Columns["vat"].HeaderText = "VAT%";
                grid1.Columns["vat"].Width = 40;
                grid1.Columns["vat"].Visible = true;
                // Zmiana wyjustowania stawki VAT
                grid1.Columns["vat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Przypisanie formatu komórki, aby wyświetlane były dwie cyfry (np. 08, 05)
                grid1.Columns["vat"].DefaultCellStyle.Format = "00";

                grid1.Columns["uwagi"].DisplayIndex = 8;
                grid1.Columns["uwagi"].HeaderText = "Uwagi";
                grid1.Columns["uwagi"].Width = 400;
                grid1.Columns["uwagi"].Visible = true;
            }
        }

        private void grid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Every row change drops the form back to read-only, discarding any unsaved edit in
            // the detail fields.
            set_ro(true);

            int ind = e.RowIndex; // pozycja wiersza
            // RowEnter can fire with a negative index while the grid rebinds; nothing is read
            // then.
            if (ind < 0) { return; } //na wypadek zafiksowania się gridu

            DataGridViewRow wiersz = grid1.Rows[ind]; // przypisanie wiersza

            // Reset first so an unreadable usl_id leaves 0, which makes the next save an INSERT
            // rather than an UPDATE of the previous row.
            ak_id = 0;
            try { ak_id = Convert.ToInt32(wiersz.Cells["usl_id"].Value); }
            catch { }; // przypisanie id wybranego rekordu

            // kod and opis must be non-null here; a DBNull-free row is assumed, unlike the guarded
            // cells below.
            ak_usl = wiersz.Cells["kod"].Value.ToString();
            ak_ops = wiersz.Cells["opis"].Value.ToString();
            tb_kod.Text = ak_usl;
            rt_opis.Text = ak_ops;

            decimal temp_d; // zmienna tymczasowa
            temp_d = 0;
            try { temp_d = Convert.ToDecimal(wiersz.Cells["cena"].Value); } catch { };
            tb_netto.Text = temp_d.ToString("#0.00");

            string temp_kat = "";
            try { temp_kat = wiersz.Cells["kategoria"].Value.ToString(); } catch { };
            decimal temp_vat = 0;
            try { temp_vat = Convert.ToDecimal(wiersz.Cells["vat"].Value); } catch { };
            try { cb_kat.SelectedValue = temp_kat; } catch { };
            // The stored VAT is converted to int to match the cb_vat ValueMember; a rate not in
            // the list leaves the previous selection.
            try { cb_vat.SelectedValue = Convert.ToInt32(temp_vat); } catch { };

        }

        private void tb_netto_TextChanged(object sender, EventArgs e)
        {
            decimal netto = 0;
            // Text that does not parse under the current culture counts as zero, so gross shows
            // 0.00 instead of raising an error.
            try { netto = Convert.ToDecimal(tb_netto.Text); } catch { };
            decimal vat = 23;
            // Read on every change of netto and of cb_vat, both wired to this handler.
            try { vat = Convert.ToDecimal(cb_vat.SelectedValue); } catch { };
            decimal brutto = 0;
            // Gross is net × (100 + rate) / 100, rounded to two places: 100.00 at 23 gives 123.00,
            // at 8 gives 108.00. "zw" (-1) and "np" (-2) count as 0%, so gross equals net.
            brutto = Math.Round(netto * (100 + Math.Max(vat, 0)) / 100, 2);
            tb_brutto.Text = brutto.ToString("#0.00");
        }

        private void set_ro(bool ro)
        {
            tb_kod.ReadOnly = ro;
            rt_opis.ReadOnly = ro;
            tb_netto.ReadOnly = ro;
            cb_kat.Enabled = !ro;
            cb_vat.Enabled = !ro;
            lb_new.Enabled = ro;
            lb_kor.Enabled = ro;
            lb_save.Enabled = !ro;
        }

        private void lb_new_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ak_id = 0;
            tb_kod.Text = "";
            tb_kod.Select();
            rt_opis.Text = "";
            try { cb_vat.SelectedIndex = 0; } catch { };
            try { cb_kat.SelectedIndex = 0; } catch { };
            tb_netto.Text = "";
            tb_brutto.Text = "";

            set_ro(false);
        }

        private void lb_kor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            tb_kod.Select();
            set_ro(false);
        }

        private void lb_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // zmienne tymczasowe
            string sqrt = ""; // polecenie sql
            // Quotes and backslashes are replaced before saving even though values go in as
            // parameters, so the stored text differs from what was typed.
            string temp_kod = tb_kod.Text.Replace("'", "`").Replace("\\", "/");
            string temp_opis = rt_opis.Text.Replace("'", "`").Replace("\\", "/");

            // dane z kontrolek
            string usl_kat = "";
            try { usl_kat = cb_kat.SelectedValue.ToString(); } catch { };
            decimal netto = 0;
            // Unparseable net price is saved as 0.
            try { netto = Convert.ToDecimal(tb_netto.Text); } catch { };
            string waluta = "PLN";
            decimal vat = 23;
            try { vat = Convert.ToDecimal(cb_vat.SelectedValue); } catch { };

            
            // same dane z kontrolek
            sqrt = "INSERT INTO CV_USLUGI (kod, opis, kategoria, cena, waluta, vat) VALUES (";
            sqrt += "@kod, @opis, @kategoria, @cena, @waluta, @vat)";
            
            //rekord był juz otwarty
            if (ak_id > 0)
            {
                sqrt = "UPDATE CV_USLUGI SET ";
                sqrt += "kod=@kod, ";
                sqrt += "opis=@opis, ";
                sqrt += "kategoria=@kategoria, ";
                sqrt += "cena=@cena, ";
                sqrt += "waluta=@waluta, ";
                sqrt += "vat=@vat ";
                sqrt += "WHERE usl_id=@usl_id";
            }

            MySqlCommand comm = new MySqlCommand(sqrt, sc);
            comm.Parameters.AddWithValue("@kod", temp_kod);
            comm.Parameters.AddWithValue("@opis", temp_opis);
            comm.Parameters.AddWithValue("@kategoria", usl_kat);
            comm.Parameters.AddWithValue("@cena", netto);
            comm.Parameters.AddWithValue("@waluta", waluta);
            comm.Parameters.AddWithValue("@vat", vat);
            // Always added; the INSERT text has no @usl_id, so it is ignored there.
            comm.Parameters.AddWithValue("@usl_id", ak_id);
            bool con_cls = false;
            if (sc.State != ConnectionState.Open)
            {
                con_cls = true;
                try { sc.Open(); } catch { }
            }

            // Starts true, so when the connection cannot open, nothing runs yet the success
            // message still appears.
            bool done = true;
            if (sc.State == ConnectionState.Open)
            {
                try { comm.ExecuteNonQuery(); } catch { done = false; }
            }

            if (con_cls) { sc.Close(); }

            if (done)
            {
                do_ref = true; // przy następnym Activated będzie odświeżona kartoteka
                MessageBox.Show("Zmiany zostały zapisane...", "Gotowe...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                form_usl_Activated(this, EventArgs.Empty); // Mono nie zgłasza Activated po zamknięciu komunikatu
            }
        }

        private void form_usl_Activated(object sender, EventArgs e)
        {
            // Clear the flag after reloading so each save causes exactly one refresh.
            if (do_ref) { ref_list(); }
            do_ref = false;
        }
    }
}

/*
 * Lets the signed-in user browse, create, edit and pick text templates stored in the CV_SZABL
 * table, and hands the picked text back to the caller through the form's Tag. ref_szabl reads the
 * user's rows and builds one Panel_szabl per row in the left list, keeping them in panels in list
 * order. show_one highlights one panel, makes it akt_szabl and loads its name and content from the
 * database into the editor on the right. set_ro switches the editor between viewing and editing,
 * and lb_save writes the editor back as an insert or update, then rebuilds the list. One
 * MySqlConnection is shared by all of these methods and opened around each query.
 */
using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TALTAREL
{
    public partial class form_szabl : Form
    {
        /// <summary>
        /// Current user; its kod selects which rows belong in the list and is recorded as the
        /// author of each save.
        /// </summary>
        private CV_user akt_user = new CV_user();
        private MySqlConnection sc;

        public form_szabl(CV_user aku,string cs)
        {
            akt_user = aku;
            sc = new MySqlConnection(cs);
            InitializeComponent();
            this.Text = aku.imie + " " + aku.nazwisko + " - moje szablony";
            // Tag carries the result to the caller: empty means nothing was picked, otherwise it
            // holds the chosen template text.
            this.Tag = "";
            pn_lista.Dock = DockStyle.Fill;
            ref_szabl();
        }
        /// <summary>
        /// Template whose id lb_save uses to choose between INSERT and UPDATE; show_one sets it and
        /// lb_new resets it.
        /// </summary>
        Panel_szabl akt_szabl = new Panel_szabl();
        /// <summary>
        /// Panels in list order, so an index here equals the panel's nr_listy and the nrl passed to
        /// show_one.
        /// </summary>
        System.Collections.Generic.List<Panel_szabl> panels = new System.Collections.Generic.List<Panel_szabl>();
        public void ref_szabl()
        {
            set_ro(true);
            gb_tresc.Text = "Treść szablonu";
            pn_lista.Controls.Clear();
            panels.Clear();
            DataTable dt = new DataTable();
            // A failed open is swallowed; dt then stays empty and the list shows no templates.
            try { sc.Open(); } catch { }
            if (sc.State == System.Data.ConnectionState.Open)
            {
                string sql = "SELECT * FROM CV_SZABL ";
                sql += "WHERE pracownik=@prac ";
                // Rows marked DEL are left out unless the checkbox asks for deleted ones too.
                if (!ch_del.Checked) { sql += "AND status<>'DEL' "; }
                sql += "ORDER BY pozycja ";
                MySqlDataAdapter da = new MySqlDataAdapter(sql, sc);
                da.SelectCommand.Parameters.AddWithValue("@prac", akt_user.kod);
                da.Fill(dt);
            }
            sc.Close();
            // Panels are stacked 10 px apart, and with a height of 100 their tops are 10, 120, 230
            // and so on.
            int top = 10;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow rw = dt.Rows[i];
                int ids = Convert.ToInt32(rw["szabl_id"]);
                string nazwa = rw["nazwa"].ToString();
                string tresc = rw["tresc"].ToString();
                string status = rw["status"].ToString();
                int pozycja = Convert.ToInt32(rw["pozycja"]);

                Panel_szabl wg = new Panel_szabl();
                panels.Add(wg);
                wg.mainForm = this;
                wg.sc = sc;
                wg.a_user = akt_user;
                wg.status = status;
                wg.ids = ids; wg.pozycja = pozycja; wg.status = status;
                wg.nr_listy = i;
                wg.lab_stat.Visible = false;
                // Deleted rows get the restore caption and a visible status label.
                if(wg.status=="DEL") { wg.lb_del.Text = "przywróć"; wg.lab_stat.Visible = true; }
                wg.Top = top;
                wg.Height = 100;
                wg.Left = 5;
                // Widths follow the list panel: for a 490 px list the panel is 460 wide, the name
                // box 410, and the position box sits 5 px right of the name box.
                wg.Width = pn_lista.Width - 30;
                wg.BorderWidth = 3;
                wg.TabStop = false;
                wg.tb_nazwa.Text = nazwa;wg.tb_nazwa.Width = pn_lista.Width-50-30;
                wg.tb_lp.Text = pozycja.ToString(); wg.tb_lp.Width = 30;wg.tb_lp.Height = 8;
                wg.tb_lp.Left = wg.tb_nazwa.Left + wg.tb_nazwa.Width + 5;wg.tb_lp.Top = 5;
                wg.rt_tresc.Text = tresc;wg.rt_tresc.Width = pn_lista.Width / 2;
                pn_lista.Controls.Add(wg);
                top += wg.Height + 10;
            }
            ch_del.Select();
        }
        private void set_ro(bool ro)
        {
            // Editable fields turn yellow; new and correct are offered only while viewing, and
            // save only while editing.
            tb_nazwa.ReadOnly = ro;tb_nazwa.BackColor = ro ? Color.FromKnownColor(KnownColor.Control) : Color.Yellow;
            tb_lp.ReadOnly = ro; tb_lp.BackColor = ro ? Color.FromKnownColor(KnownColor.Control) : Color.Yellow;
            rt_tresc.ReadOnly = ro; rt_tresc.BackColor = ro ? Color.FromKnownColor(KnownColor.Control) : Color.Yellow;
            lb_new.Enabled = ro;
            lb_kor.Enabled = ro;
            lb_save.Enabled = !ro;
        }
        private void lb_new_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            set_ro(false);
            // tb_lp is left as it was, so its number becomes the position of the new template.
            tb_nazwa.Text = "";
            rt_tresc.Text = "";
            tb_nazwa.Select();
            // A fresh Panel_szabl carries no id, so the next save inserts a row.
            akt_szabl = new Panel_szabl();
        }

        private void lb_kor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The fields keep what show_one loaded and akt_szabl keeps its id, so the next save
            // updates that row.
            set_ro(false);
            tb_nazwa.Select();
        }

        /// <summary>
        /// Saves the editor fields as a new row when akt_szabl has no id (ids 0, as after "nowy
        /// szablon"), otherwise updates that row; the list is reloaded afterwards, except when the
        /// database cannot be reached: then a message is shown and the edits stay in the editor.
        /// </summary>
        private void lb_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Single quotes become backticks and backslashes become slashes before the text is
            // stored.
            string nazwa = tb_nazwa.Text.Replace("'", "`").Replace(@"\", "/");
            string tresc = rt_tresc.Text.Replace("'", "`").Replace(@"\", "/");
            int lp = 0;
            // Text that is not a number, or lies outside Int16, leaves the position at 0.
            try { lp = Convert.ToInt16(tb_lp.Text); } catch { }
            if (nazwa.Length > 0 && tresc.Length > 0)
            {
                string sql = "INSERT INTO CV_SZABL (pracownik, nazwa, tresc, pozycja, prac_rej, time_rej) VALUES (";
                sql += "@prac, @nazwa, @tresc, " + lp.ToString() + ", ";
                sql += "@prac, @czas)";
                if (akt_szabl.ids > 0)
                {
                    sql = "UPDATE CV_SZABL SET ";
                    sql += "nazwa=@nazwa, ";
                    sql += "tresc=@tresc, ";
                    sql += "pozycja=" + lp.ToString() + ", ";
                    sql += "prac_upd=@prac, ";
                    sql += "time_upd=@czas ";
                    sql += "WHERE szabl_id=" + akt_szabl.ids.ToString() + " ";
                }
                // Records whether the connection was opened here, so that only a connection opened
                // here is closed afterwards.
                bool am_close = false;
                if (sc.State != System.Data.ConnectionState.Open)
                {
                    am_close = true;
                    try { sc.Open(); } catch { }
                }
                if (sc.State == System.Data.ConnectionState.Open)
                {
                    var mc = new MySqlCommand(sql, sc);
                    mc.Parameters.AddWithValue("@prac", akt_user.kod);
                    mc.Parameters.AddWithValue("@nazwa", nazwa);
                    mc.Parameters.AddWithValue("@tresc", tresc);
                    mc.Parameters.AddWithValue("@czas", DateTime.Now);
                    mc.ExecuteNonQuery();
                }
                else { MessageBox.Show("Brak połączenia z bazą danych. Szablon nie został zapisany.", "Nic z tego..."); return; }
                if (am_close) { sc.Close(); }
            }
            else
            {
                // After this message ref_szabl still runs, which drops the unsaved edits and
                // returns the editor to read-only mode.
                MessageBox.Show("Nazwa i treść szablonu nie mogą być puste...", "Nic z tego...", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            }
            ref_szabl();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void form_szabl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape (27) closes with an empty Tag, so the caller receives no text; KeyPreview
            // lets the form see the key whichever control has focus.
            if (e.KeyChar == 27)
            {
                this.Tag = "";
                Close();
            }
        }

        public void show_one(int nrl)
        {
            // Any edit in progress is ended before another template is shown.
            set_ro(true);
            Color color = Color.LightGreen;
            for (int npanel = 0; npanel < panels.Count; npanel++)
            {
                Panel_szabl p = panels[npanel];
                var onc = npanel == nrl ? color : Color.FromKnownColor(KnownColor.Control);
                p.BackColor = onc;
                p.tb_nazwa.BackColor = onc;
                p.rt_tresc.BackColor = onc;
                p.lb_del.Visible = false;p.rt_tresc.ReadOnly = true;

            }
            // nrl must be a valid index into panels, otherwise this throws.
            akt_szabl = panels[nrl];
            akt_szabl.lb_del.Visible = true;
            gb_tresc.Text = "Szablon nr: [" + nrl.ToString()+ "] - " + akt_szabl.tb_nazwa.Text;
            long ids = akt_szabl.ids;
            // odszukaj dane w bazie
            gb_tresc.Text = "czekaj...";
            // Repaints the caption at once, because the query below runs on the UI thread and
            // blocks painting.
            gb_tresc.Refresh();
            bool am_close = false;
            if (sc.State != System.Data.ConnectionState.Open)
            {
                am_close = true;
                try { sc.Open(); } catch { }
            }
            // If the database cannot be reached, the editor keeps its previous text and the
            // caption stays on the waiting message.
            if (sc.State == System.Data.ConnectionState.Open)
            {
                string sql = "SELECT * FROM CV_SZABL ";
                sql += "WHERE szabl_id=" + ids;
                var mc = new MySqlCommand(sql, sc);
                var dr= mc.ExecuteReader();
                if(dr.Read())
                {
                    tb_nazwa.Text = dr["nazwa"].ToString();
                    rt_tresc.Text = dr["tresc"].ToString();
                }
                dr.Close(); dr.Dispose();
                gb_tresc.Text = "Szablon: [" + ids.ToString()+ "] - " + akt_szabl.tb_nazwa.Text;
                gb_tresc.Refresh();
            }
            if(am_close) { sc.Close(); }

        }


        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ref_szabl();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            // Empty content keeps the form open; otherwise the text goes back to the caller
            // through Tag.
            string tr = rt_tresc.Text;
            if (tr.Length > 0)
            {
                this.Tag = tr;
                Close();
            }
        }

        private void rt_tresc_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the content does the same as bt_ok.
            string tr = rt_tresc.Text;
            if (tr.Length > 0)
            {
                this.Tag = tr;
                Close();
            }
        }
    }
}

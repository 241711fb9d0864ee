/*
 * Shows one record of the MySQL table CV_FORM as a panel: a read-only name and description, an
 * editable position box, and links to save, delete or restore, and print. The caller sets the
 * public fields (connection, user, ids, owning form) and decides which links are visible. Each
 * database handler opens the shared connection sc, runs a single UPDATE keyed on idf, and closes
 * it again. After a change, the handler asks mainForm to rebuild its list through ref_forms.
 * Clicking the panel or the print link hands nr_listy back to mainForm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    class Panel_form : MyPanel
    {
        /// <summary>
        /// Owning form for the callbacks. Each call on it is wrapped in an empty catch, so a null
        /// here makes those actions do nothing.
        /// </summary>
        public form_form mainForm = null;
        public CV_user a_user;
        /// <summary>
        /// nr_listy is this panel's index for mainForm.show_one and mainForm.print_one.
        /// </summary>
        public int lp, nr_listy, pozycja;
        /// <summary>
        /// idf is the form_id used in the WHERE clause of every UPDATE in this class.
        /// </summary>
        public long idf, idb;        
        public int nr_bazy;
        public string status;
        
        public LinkLabel lb_save, lb_del, lb_dr;
        public CheckBox ch_dr;
        public RichTextBox rt_opis;
        public TextBox tb_nazwa;
        public TextBox tb_lp;
        public Label lab_stat, lab_ext;
        
        /// <summary>
        /// Must be assigned before any handler runs. Open failures are caught, but reading State on
        /// a null connection throws.
        /// </summary>
        public MySqlConnection sc;

        public Panel_form()
        {
          
            tb_nazwa = new TextBox();
            tb_nazwa.Text = "";
            tb_nazwa.Font = new System.Drawing.Font("Arial", 14);
            tb_nazwa.Location = new System.Drawing.Point(10, 10);
            tb_nazwa.ReadOnly = true;
            tb_nazwa.BorderStyle = BorderStyle.None;
            // Vertical offset for the controls under the name: the name box height plus 20 pixels.
            // The links and labels on the right are placed relative to it.
            int xx = tb_nazwa.Height + 20;


            tb_lp = new TextBox();
            tb_lp.Text = "AAA";
            tb_lp.Font = new System.Drawing.Font("Arial", 9);
            tb_lp.Location = new System.Drawing.Point(430, 20);
            tb_lp.Width = 30;
            tb_lp.Height = 8;
            // Three characters allow positions 0 to 999, which includes the 999 written on delete.
            tb_lp.MaxLength = 3;
            tb_lp.TextAlign = HorizontalAlignment.Right;
            tb_lp.ReadOnly = false;
            tb_lp.BorderStyle = BorderStyle.FixedSingle;
            tb_lp.KeyPress += new KeyPressEventHandler(tb_lp_KeyPress);

            rt_opis = new RichTextBox();
            rt_opis.Text = "";
            rt_opis.Location = new System.Drawing.Point(10, xx);
            // Uses the panel height at construction time, so later resizing of the panel does not
            // change it.
            rt_opis.Height = this.Height - tb_nazwa.Height - 30;
            rt_opis.ReadOnly = true;
            rt_opis.BorderStyle = BorderStyle.FixedSingle;            
            rt_opis.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
            
            lb_save = new LinkLabel();
            lb_save.AutoSize = true;
            lb_save.Text = "zapisz";
            lb_save.Location = new System.Drawing.Point(300, xx - 10);
            // Starts hidden like the delete and print links; nothing in this class makes them
            // visible.
            lb_save.Visible = false;
            lb_save.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_save_LinkClicked);

            lab_stat = new Label();
            lab_stat.AutoSize = true;
            lab_stat.Text = "USUNIĘTY";
            lab_stat.ForeColor = System.Drawing.Color.Red;
            lab_stat.Font = new System.Drawing.Font("Arial", 14);
            lab_stat.Location = new System.Drawing.Point(300, xx + 8);

            lb_del = new LinkLabel();
            lb_del.AutoSize = true;
            lb_del.Text = "usuń";
            lb_del.Location = new System.Drawing.Point(300, xx + 30);
            lb_del.Visible = false;
            lb_del.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_del_LinkClicked);

            lab_ext = new Label();
            lab_ext.AutoSize = true;
            lab_ext.Text = "";
            lab_ext.ForeColor = System.Drawing.Color.Black;
            lab_ext.Font = new System.Drawing.Font("Arial", 14);
            lab_ext.Location = new System.Drawing.Point(425, xx - 10);

            ch_dr = new CheckBox();
            ch_dr.AutoSize = true;
            ch_dr.Text = "do wydruku";
            ch_dr.Location = new System.Drawing.Point(425, xx + 15);
            ch_dr.Enabled = true;

            lb_dr = new LinkLabel();
            lb_dr.AutoSize = true;
            lb_dr.Text = "wydrukuj formularz";
            lb_dr.Location = new System.Drawing.Point(425, xx + 30);
            lb_dr.Visible = false;
            lb_dr.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_dr_LinkClicked);


            this.Controls.Add(tb_nazwa);
            this.Controls.Add(tb_lp);
            this.Controls.Add(rt_opis);
            this.Controls.Add(lb_save);
            this.Controls.Add(lb_del);
            this.Controls.Add(lb_dr);
            this.Controls.Add(ch_dr);
            this.Controls.Add(lab_stat);
            this.Controls.Add(lab_ext);
            // Fires only for clicks on the panel background; the child controls take their own
            // clicks.
            this.Click += new System.EventHandler(pn_lista_Click);
        }

        private void pn_lista_Click(object sender, EventArgs e)
        {
            try { mainForm.show_one(nr_listy); }catch { }
        }

        private void tb_lp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Text that is not a number leaves l at 0. For example, "12" stores position 12, while
            // the initial "AAA" stores 0.
            int l = 0;
            try
            {
                l = Convert.ToInt32(tb_lp.Text);
            }
            catch { }

            // Only Enter writes to the database; any other key just edits the box.
            if (e.KeyChar == '\r')
            {
                // A failed Open is swallowed, and the State check below decides whether the update
                // runs.
                try { sc.Open(); } catch { }
                if (sc.State == ConnectionState.Open)
                {
                    MySqlCommand cmd =
                        new MySqlCommand("UPDATE CV_FORM SET pozycja=" + l.ToString() + " " +
                                         "WHERE form_id="+idf.ToString(), sc);
                    cmd.ExecuteNonQuery();
                    
                    // The list is refreshed only if the user answers Yes, so the new position may
                    // not be shown straight away.
                    if (MessageBox.Show("Odświeżyć listę?", "Można później ale...",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try { mainForm.ref_forms(); } catch { }
                    }
                }
                sc.Close();
            }
        }

        private void lb_del_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The mode comes from the link's current text. Any text other than the delete label
            // makes this a restore.
            bool isdel = lb_del.Text == "usuń";

            string message = "Czy na pewno chcesz usunąć ten formularz?";
            if (!isdel) message = "Czy na pewno chcesz przywrócić ten formularz?";


            if (MessageBox.Show(message, "No cóż, pewnie wiesz co robisz...",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                
                try { sc.Open(); } catch { }
                if (sc.State == ConnectionState.Open)
                {
                    // On a connection that is already open, this second Open throws and the
                    // exception is caught, so the inner check passes.
                    try { sc.Open(); } catch { }
                    if (sc.State == ConnectionState.Open)
                    {
                        string sql = "UPDATE CV_FORM SET ";
                        if (isdel)
                        {
                            // Delete sets status to DEL, moves the form to position 999 and
                            // records the deleting user. Restore clears the status, resets the
                            // position to 0 and records the update user.
                            sql += "status='DEL', ";
                            sql += "pozycja=999, ";
                            // The timestamp is built with DateTime.ToString, so its format follows
                            // the current culture.
                            sql += "time_del='" + DateTime.Now.ToString() + "', ";
                            sql += "prac_del=" + a_user.kod.ToString() + " ";
                        }
                        else
                        {
                            sql += "pozycja=0, ";
                            sql += "status='', ";
                            sql += "time_upd='" + DateTime.Now.ToString() + "', ";
                            sql += "prac_upd=" + a_user.kod.ToString() + " ";
                        }
                        sql += "WHERE form_id=" + idf.ToString();
                        MySqlCommand cmd = new MySqlCommand(sql, sc);
                        cmd.ExecuteNonQuery();

                        try { mainForm.ref_forms(); } catch { }
                            
                    }
                    // Closing an already closed connection has no effect, so the outer Close that
                    // follows is harmless.
                    sc.Close();
                }
                sc.Close();
            }
        }

        private void lb_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string message = "Zapisać zmiany w opisie formularza?";
            
            // Apostrophes become backticks and backslashes become slashes before the text is
            // stored. For example, it's C:\x is saved as it`s C:/x.
            string opis = rt_opis.Text.Replace("'", "`").Replace("\\", "/");

            if (MessageBox.Show(message, "No cóż, pewnie wiesz co robisz...",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                try { sc.Open(); } catch { }
                if (sc.State == ConnectionState.Open)
                {
                    try { sc.Open(); } catch { }
                    if (sc.State == ConnectionState.Open)
                    {
                        string sql = "UPDATE CV_FORM SET ";
                        sql += "opis=@opis, ";                        
                        sql += "time_upd='" + DateTime.Now.ToString() + "', ";
                        sql += "prac_upd=" + a_user.kod.ToString() + " ";
                        sql += "WHERE form_id=" + idf.ToString();

                        MySqlCommand cmd = new MySqlCommand(sql, sc);
                        // Only the description goes in as a parameter; the time, user code and id
                        // are placed directly in the SQL text.
                        cmd.Parameters.AddWithValue("@opis", opis);
                        cmd.ExecuteNonQuery();

                        try { mainForm.ref_forms(); } catch { }

                    }
                    sc.Close();
                }
                sc.Close();
            }
        }

        private void lb_dr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Printing is delegated to mainForm using this panel's list index, and any failure is
            // swallowed.
            try { mainForm.print_one(nr_listy); } catch { }
        }
        
    }
}

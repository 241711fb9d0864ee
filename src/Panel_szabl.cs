/*
 * Shows one row of the CV_SZABL table as a panel with a name box, a content box, a position box, a
 * status label and a delete/restore link, and writes edits straight back to MySQL through the
 * shared connection sc. Pressing Enter in the position box stores pozycja, the link toggles status
 * between 'DEL' and empty, and the save handler stores nazwa and tresc. After each write,
 * mainForm.ref_szabl can reload the list, and clicking the panel calls show_one with nr_listy.
 * mainForm, a_user, sc and ids must be assigned before any handler runs.
 */
using MySql.Data.MySqlClient;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALTAREL
{
    class Panel_szabl : MyPanel
    {
        public form_szabl mainForm;
        public CV_user a_user;
        public int lp = 0, nr_listy = 0, pozycja = 0;
        /// <summary>
        /// szabl_id of the shown row, used in the WHERE clause of every UPDATE here.
        /// </summary>
        public long ids = 0;
        public string status;

        public LinkLabel lb_del;
        public RichTextBox rt_tresc;
        public TextBox tb_nazwa, tb_lp;
        public Label lab_stat;
        public MySqlConnection sc;


        public Panel_szabl() : base()
        {
            tb_nazwa = new TextBox();
            tb_nazwa.Text = "";
            tb_nazwa.Font = new Font("Arial", 14.0f);
            tb_nazwa.Location = new Point(10, 10);
            tb_nazwa.ReadOnly = true;
            tb_nazwa.BorderStyle = BorderStyle.None;

            // Vertical offset for the content box: the height of the 14 pt name box plus a 20 px
            // gap.
            int dy = tb_nazwa.Height + 20;

            tb_lp = new TextBox();
            tb_lp.Text = "AAA";
            tb_lp.Font = new Font("Arial", 9.0f);
            tb_lp.Location = new Point(430, 20);
            tb_lp.Width = 30; tb_lp.Height = 8;
            tb_lp.MaxLength = 3;
            tb_lp.TextAlign = HorizontalAlignment.Right;
            tb_lp.ReadOnly = false;
            tb_lp.BorderStyle = BorderStyle.FixedSingle;
            tb_lp.KeyPress += tb_lp_KeyPress;

            rt_tresc = new RichTextBox();
            rt_tresc.Text = "";
            rt_tresc.Location = new Point(10, dy);
            // Taken from the panel height at construction, so later resizing of the panel does not
            // change it.
            rt_tresc.Height = this.Height - tb_nazwa.Height - 30;
            rt_tresc.ReadOnly = true;
            rt_tresc.BorderStyle= BorderStyle.FixedSingle;
            rt_tresc.BackColor= SystemColors.Control;

            lab_stat = new Label();
            lab_stat.AutoSize = true;
            lab_stat.Text = "USUNIĘTY";
            lab_stat.ForeColor = Color.Red;
            lab_stat.Font = new Font("Arial", 14.0f);
            lab_stat.Location = new Point(300, dy+8);

            lb_del = new LinkLabel();
            lb_del.AutoSize = true;
            lb_del.Text = "usuń";
            lb_del.Location = new Point(300, dy+30);
            // Starts hidden, while lab_stat starts visible.
            lb_del.Visible = false;
            lb_del.LinkClicked += lb_del_LinkClicked;


            this.Controls.Add(tb_nazwa);
            this.Controls.Add(tb_lp);
            this.Controls.Add(rt_tresc);

            this.Controls.Add(lb_del);
            this.Controls.Add(lab_stat);
            // Fires only for clicks on the panel's own surface, not on its child controls.
            this.Click += pn_lista_Click;
        }
        private void pn_lista_Click(object sender, EventArgs e)
        {
            try
            {
                mainForm.show_one(nr_listy);
            }
            catch { }
        }
        private void tb_lp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (char 13) commits the value; other keys just edit the box.
            if (e.KeyChar != 13) return;

            int i = 0;
            // Empty or non-numeric text leaves i at 0, so "" or "1a" stores pozycja=0.
            try { i = Convert.ToInt32(tb_lp.Text); }
            catch { }

            // close is set only when this handler opened the connection, so a connection that was
            // already open stays open afterwards.
            bool close = false;
            if (sc.State != System.Data.ConnectionState.Open)
            {
                close = true;
                try { sc.Open(); } catch { }
            }

            if (sc.State == System.Data.ConnectionState.Open)
            {
                MySqlCommand mcd = new MySqlCommand("UPDATE CV_SZABL SET pozycja=" + i.ToString() + " " +
                    "WHERE szabl_id=" + ids.ToString(), sc);
                mcd.ExecuteNonQuery();


                // The UPDATE has already run; the reload is optional.
                if (MessageBox.Show("Odświeżyć listę?", "Można później ale...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try { mainForm.ref_szabl(); } catch { }
                }
            }
            if (close) { sc.Close(); }

        }
        private void lb_del_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The mode comes from the link's current caption: "usuń" means delete, any other text
            // means restore.
            bool is_del = lb_del.Text == "usuń";

            string msg = "Czy na pewno chcesz usunąć ten formularz?";
            if (is_del == false) msg = "Czy na pewno chcesz przywrócić ten formularz?";

            if (MessageBox.Show(msg, "No cóż, pewnie wiesz co robisz...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            try { sc.Open(); } catch { }
            if (sc.State != System.Data.ConnectionState.Open) return;

            try { sc.Open(); } catch { }
            if (sc.State != System.Data.ConnectionState.Open) return;

            string sqlu = "UPDATE CV_SZABL SET ";
            if (is_del)
            {
                // Marks the row deleted and sets pozycja to 999, the largest value the
                // three-character position box can enter.
                sqlu += "status='DEL', ";
                sqlu += "pozycja=999, ";
                // DateTime.Now.ToString() uses the current culture's date format.
                sqlu += "time_del='" + DateTime.Now.ToString() + "', ";
                // Stores the acting user's kod as the deleter.
                sqlu += "prac_del=" + a_user.kod.ToString() + " ";
            }
            else
            {
                // Restore clears status, resets pozycja to 0 and stamps the _upd columns instead
                // of the _del ones.
                sqlu += "pozycja=0, ";
                sqlu += "status='', ";
                sqlu += "time_upd='" + DateTime.Now.ToString() + "', ";
                sqlu += "prac_upd=" + a_user.kod.ToString() + " ";
            }

            sqlu += "WHERE szabl_id=" + ids.ToString();
            MySqlCommand mcu = new MySqlCommand(sqlu, sc);
            mcu.ExecuteNonQuery();

            try { mainForm.ref_szabl(); } catch { }

            // Closes the connection whether or not it was open before the click.
            sc.Close();
        }
        private void lb_save_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string msg = "Zapisać zmiany w opisie formularza?";

            // Quotes become backticks and backslashes become slashes before binding, so "O'Neil\x"
            // is stored as "O`Neil/x".
            string ss_nazwa = tb_nazwa.Text.Replace("'", "`");
            ss_nazwa = ss_nazwa.Replace(@"\", "/");

            string ss_tresc = rt_tresc.Text.Replace("'", "`");
            ss_tresc = ss_tresc.Replace(@"\", "/");

            if (MessageBox.Show(msg, "No cóż, pewnie wiesz co robisz...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            try { sc.Open(); } catch { }
            if (sc.State != System.Data.ConnectionState.Open) return;

            try { sc.Open(); } catch { }
            if (sc.State != System.Data.ConnectionState.Open) return;

            string sqlu = "UPDATE CV_SZABL SET ";
            sqlu += "nazwa=@nazwa, ";
            sqlu += "tresc=@tresc, ";
            // Both text values go in as parameters; the timestamp and user code are concatenated.
            sqlu += "time_upd='" + DateTime.Now.ToString() + "', ";
            sqlu += "prac_upd=" + a_user.kod.ToString() + " ";

            sqlu += "WHERE szabl_id=" + ids.ToString();
            MySqlCommand mcu = new MySqlCommand(sqlu, sc);
            mcu.Parameters.AddWithValue("@nazwa", ss_nazwa);
            mcu.Parameters.AddWithValue("@tresc", ss_tresc);
            mcu.ExecuteNonQuery();

            // Reloads the list so the new name and content appear there.
            try { mainForm.ref_szabl(); } catch { }

            sc.Close();
        }

    }
}

/*
 * Handles the print-menu items and form shutdown: two items call lista_ob_dr with opposite flags,
 * a third calls lista_pr_dr, Escape closes the form, and Dispose releases designer components.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Odbc;

using MySql.Data.MySqlClient;

namespace TALTAREL
{
    public partial class form_prc : Form
    {
        void ld4_Click(object sender, EventArgs e)
        {
            // Parses the first eight characters of the item's Tag as an integer; a shorter or
            // non-numeric Tag throws before the print call runs.
            int track = Convert.ToInt32(((MenuItem)sender).Tag.ToString().Substring(0, 8));
            lista_ob_dr(false);

        }

        void ld5_Click(object sender, EventArgs e)
        {
            int track = Convert.ToInt32(((MenuItem)sender).Tag.ToString().Substring(0, 8));

            // Same as ld4_Click except for passing true.
            lista_ob_dr(true);
        }

        void ld6_Click(object sender, EventArgs e)
        {
            int track = Convert.ToInt32(((MenuItem)sender).Tag.ToString().Substring(0, 8));
            lista_pr_dr();
        }

        private void form_prc_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();

            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

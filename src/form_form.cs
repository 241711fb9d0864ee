/*
 * Lists the rows of the CV_FORM table as stacked Panel_form controls, previews the stored file of
 * one row and prints the rows the user has ticked. ref_forms reads the rows through the shared
 * connection sc and rebuilds both the panels list and the left-hand list. bt_dodp and bt_dods
 * first store a file through cv_proc, then insert a CV_FORM row that points at it, and reload the
 * list only when that insert ran. show_one and print_one take an index into panels, which matches
 * each panel's nr_listy. They read the file bytes over a separate connection chosen by nr_bazy,
 * write a temporary copy under temp_pth and then preview or print that copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Diagnostics;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    public partial class form_form : Form
    {
        /// <summary>
        /// Connection string for the main database; used by sc, passed to cv_proc, and used for
        /// rows whose nr_bazy is 1.
        /// </summary>
        string cs = "";
        /// <summary>
        /// Connection string used by show_one and print_one for any row whose nr_bazy is not 1.
        /// </summary>
        string cs_dod = "";
        CV_user akt_user;
        /// <summary>
        /// Parameter row; its temp_pth column gives the folder for temporary file copies and the
        /// scanner output path.
        /// </summary>
        DataRow rek_par1;
        /// <summary>
        /// Shared connection, opened and closed around each database step and also handed to every
        /// Panel_form.
        /// </summary>
        MySqlConnection sc;
        /// <summary>
        /// Holds the panels in the same order as the query rows, so an index here equals the
        /// panel's nr_listy.
        /// </summary>
        List<Panel_form> panels = new List<Panel_form>();

        /// <summary>
        /// Stores the arguments and creates the connection without opening it, then builds the
        /// controls and loads the list.
        /// </summary>
        public form_form(string css, string css2, CV_user aku, DataRow rkp)
        {
            cs = css;
            cs_dod = css2;
            akt_user = aku;
            rek_par1 = rkp;

            sc = new MySqlConnection(cs);

            InitializeComponent();
            // pn_lista has a fixed size in the designer; docking it here, before ref_forms runs,
            // makes the panel widths computed there follow the split panel's width.
            pn_lista.Dock = DockStyle.Fill;
            gb_det.Dock = DockStyle.Fill;
            pn_det.Dock = DockStyle.Fill;
            pb_det.Dock = DockStyle.Fill; pb_det.SizeMode = PictureBoxSizeMode.Zoom; // Mono: duży obraz 24bpp w trybie Normal nie jest rysowany

            ref_forms();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Rebuilds the list from scratch, so calling it again never duplicates panels. If the
        /// connection cannot be opened, the table stays empty and the list is left blank.
        /// </summary>
        public void ref_forms()
        {
            gb_det.Text = "Podgląd";

            pn_lista.Controls.Clear();
            panels.Clear();
            pb_det.Image = null;

            DataTable dt = new DataTable();
            // Extra column that holds an opis_pliku for each row; Fill adds the query's columns
            // next to it.
            dt.Columns.Add("plik", typeof(opis_pliku));

            // Open errors are swallowed on purpose; the State check below decides whether to
            // query.
            try
            {
                sc.Open();
            }
            catch
            {
            }

            if (sc.State == ConnectionState.Open)
            {
                string cm = "SELECT * FROM CV_FORM ";
                // With "pokaż również usunięte" ticked, rows with status DEL are included;
                // otherwise they are filtered out.
                if (ch_del.Checked)
                {
                    cm += "ORDER BY pozycja ";
                }
                else
                {
                    cm += "WHERE status<>'DEL' ORDER BY pozycja ";
                }


                MySqlDataAdapter da = new MySqlDataAdapter(cm, sc);
                da.Fill(dt);
            }

            // The connection is closed before the panels are built, so each panel receives sc in
            // the closed state.
            sc.Close();


            // Each panel is 100 high with a 10 gap, so panel i sits at 10 + 110·i; for example,
            // the third panel (i = 2) sits at 230.
            int top = 10;



            for (int i = 0; i < dt.Rows.Count; i++)
            {

                DataRow dr = dt.Rows[i];
                int nr_baz = Convert.ToInt32(dr["baza_nr"]);
                Int64 idb = Convert.ToInt64(dr["baza_id"]);
                int idf = Convert.ToInt32(dr["form_id"]);
                string naz = dr["nazwa"].ToString();
                string opis = dr["opis"].ToString();
                string stat = dr["status"].ToString();
                int poz = Convert.ToInt32(dr["pozycja"]);

                opis_pliku op = new opis_pliku();
                op.nazwa = naz;
                op.opis = opis;
                op.nr_bazy = nr_baz;
                op.id_bazy = idb;
                op.id_form = idf;
                op.pozycja = poz;
                op.status = stat;
                dr["plik"] = op;

                Panel_form pnl = new Panel_form();
                panels.Add(pnl);

                pnl.mainForm = this;
                pnl.sc = this.sc;

                pnl.a_user = akt_user;

                pnl.status = stat;

                pnl.nr_bazy = op.nr_bazy;
                pnl.idb = op.id_bazy;
                pnl.idf = op.id_form;
                pnl.pozycja = op.pozycja;
                pnl.status = op.status;

                // Links the panel to its position in panels; show_one and print_one look panels up
                // by this index.
                pnl.nr_listy = i;

                pnl.lab_stat.Visible = false;
                // Deleted rows show lab_stat, and their lb_del link reads "przywróć" instead of
                // its default text.
                if (pnl.status == "DEL")
                {
                    pnl.lb_del.Text = "przywróć";
                    pnl.lab_stat.Visible = true;
                }

                pnl.Top = top;
                pnl.Height = 100;
                pnl.Left = 5;
                // Widths follow the list width: with pn_lista 378 wide, the panel is 348 and
                // tb_nazwa is 298, and tb_lp sits 5 pixels to the right of tb_nazwa.
                pnl.Width = pn_lista.Width - 30;
                pnl.BorderWidth = 3;

                pnl.tb_nazwa.Text = naz;
                pnl.tb_nazwa.Width = pn_lista.Width - 50 - 30;
                pnl.tb_lp.Text = poz.ToString();
                pnl.tb_lp.Width = 30;
                pnl.tb_lp.Height = 8;
                pnl.tb_lp.Left = pnl.tb_nazwa.Left + pnl.tb_nazwa.Width + 5;
                pnl.tb_lp.Top = 5;


                pnl.rt_opis.Text = opis;
                pnl.rt_opis.Width = (pn_lista.Width / 2);

                pn_lista.Controls.Add(pnl);

                top = top + pnl.Height + 10;

            }

            ch_del.Select();
        }

        /// <summary>
        /// Adds a form from a chosen file: picks it, asks for a name, stores the file through
        /// cv_proc, then inserts a CV_FORM row pointing at it.
        /// </summary>
        private void bt_dodp_Click(object sender, EventArgs e)
        {

            OpenFileDialog ofile = new OpenFileDialog();

            ofile.Filter = "Pliki graficzne (JPG,PNG,PDF,DWG)|*.jpg;*.jpeg;*.png;*.pdf;*.dwg|Pliki Excel-a (XLS...)|*.xl*|Pliki Word-a (DOC...)|*.doc*|Pliki tekstowe (TXT)|*.txt";

            ofile.Title = "Znajdź plik";

            if (ofile.ShowDialog() == DialogResult.OK)
            {
                string fname = ofile.FileName;
                string ext = Path.GetExtension(fname);

                // Strips the leading dot, so ".pdf" becomes "pdf". PadRight(1) turns an empty
                // extension into " ", so Substring does not throw on a file without an extension.
                if (ext.PadRight(1).Substring(0, 1) == ".") ext = ext.Substring(1);

                //tu dopiero wołam okno pytajace o nazwę
                f_ask_name frm = new f_ask_name(fname, "FORM", rek_par1, akt_user);
                frm.ShowDialog();

                // f_ask_name hands back its result through its Tag; the name and description in it
                // become the new row's nazwa and opis.
                opis_pliku oppp = (opis_pliku)frm.Tag;

                oppp.typ = "FORM";
                // Matches the literal 1 written as baza_nr below, so show_one later reads this
                // file through cs from CV_IMG.
                oppp.nr_bazy = 1;

                bool dodano = false;

                try
                {
                    sc.Open();
                }
                catch
                {
                }

                if (sc.State == ConnectionState.Open)
                {
                    // A positive id means the file was stored; any other value skips the insert,
                    // and the list is not refreshed.
                    Int64 id = cv_proc.get_plik(fname, oppp, ext, cs, akt_user);

                    if (id > 0)
                    {

                        // Only these columns are given; status and pozycja are not set by this
                        // insert.
                        string cm = "INSERT INTO CV_FORM (baza_nr, baza_id, nazwa, opis, time_rej, prac_rej) VALUES (";
                        cm += "1, @baza_id, @nazwa, @opis, @time_rej, @prac_rej)";

                        MySqlCommand cmd = new MySqlCommand(cm, sc);
                        cmd.Parameters.AddWithValue("@baza_id", id);
                        // The ?? fallbacks keep the parameters as empty strings instead of null.
                        cmd.Parameters.AddWithValue("@nazwa", oppp.nazwa ?? "");
                        cmd.Parameters.AddWithValue("@opis", oppp.opis ?? "");
                        cmd.Parameters.AddWithValue("@time_rej", DateTime.Now);
                        cmd.Parameters.AddWithValue("@prac_rej", akt_user.kod);
                        cmd.ExecuteNonQuery();

                        dodano = true;
                    }
                }


                sc.Close();

                // Reloads only after a row was actually inserted, so a cancelled or failed add
                // leaves the list as it is.
                if (dodano)
                {
                    ref_forms();
                }


            }


        }

        /// <summary>
        /// Same flow as bt_dodp, but cv_proc.skanuj produces the file in temp_pth and returns its
        /// description with id_bazy set. The row gets the default name "nazwa formularza".
        /// </summary>
        private void bt_dods_Click(object sender, EventArgs e)
        {

            string fname = rek_par1["temp_pth"].ToString();

            opis_pliku opp = new opis_pliku();
            opp.typ = "FORM";
            opp.nazwa = "nazwa formularza";
            opp.nr_bazy = 1;

            bool dodano = false;

            try
            {
                sc.Open();
            }
            catch
            {
            }

            if (sc.State == ConnectionState.Open)
            {
                // Scanning runs only when sc opened, even though skanuj is given the connection
                // string rather than sc.
                opis_pliku oppp = cv_proc.skanuj(fname, opp, cs, akt_user);

                Int64 id = oppp.id_bazy;

                if (id > 0)
                {

                    string cm = "INSERT INTO CV_FORM (baza_nr, baza_id, nazwa, opis, time_rej, prac_rej) VALUES (";
                    cm += "1, @baza_id, @nazwa, @opis, @time_rej, @prac_rej)";

                    MySqlCommand cmd = new MySqlCommand(cm, sc);
                    cmd.Parameters.AddWithValue("@baza_id", id);
                    cmd.Parameters.AddWithValue("@nazwa", oppp.nazwa ?? "");
                    cmd.Parameters.AddWithValue("@opis", oppp.opis ?? "");
                    cmd.Parameters.AddWithValue("@time_rej", DateTime.Now);
                    cmd.Parameters.AddWithValue("@prac_rej", akt_user.kod);
                    cmd.ExecuteNonQuery();

                    dodano = true;
                }
            }


            sc.Close();

            if (dodano)
            {
                ref_forms();
            }


        }

        private void lb_ref_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ref_forms();
        }

        private void form_form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; the designer sets KeyPreview, so the form sees the key
            // before the focused control does.
            if (e.KeyChar == ((char)27))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Highlights panel nrl and loads its stored file into the preview. nrl must be a valid
        /// index into panels.
        /// </summary>
        public void show_one(int nrl)
        {
            Color clrow = Color.LightGreen;

            for (int i = 0; i < panels.Count; i++)
            {

                Panel_form pnl = panels[i];
                // The selected panel turns LightGreen, and every other panel is reset to the
                // system Control colour.
                Color c = (i == nrl ? clrow : Color.FromKnownColor(KnownColor.Control));
                pnl.BackColor = c;
                pnl.tb_nazwa.BackColor = c;
                pnl.rt_opis.BackColor = c;
                // Action links are hidden and the description is made read-only on every panel,
                // then re-enabled only on the selected one.
                pnl.lb_del.Visible = false;
                pnl.lb_dr.Visible = false;
                pnl.lb_save.Visible = false;
                pnl.rt_opis.ReadOnly = true;
            }


            Panel_form pnli = panels[nrl];

            pnli.lb_del.Visible = true;
            pnli.lb_dr.Visible = true;
            pnli.lb_save.Visible = true;
            pnli.rt_opis.ReadOnly = false;
            pnli.rt_opis.BackColor = Color.White;


            gb_det.Text = "Formularz nr: [" + pnli.idb.ToString() + "] - " + pnli.tb_nazwa.Text;




            pb_det.Image = null;
            lb_det.Visible = false;
            pb_det.Tag = "";


            Int64 ll = pnli.idb;


            // Refresh repaints the caption right away, because the query below blocks the UI
            // thread. If opening fails, the method returns with this caption still shown.
            gb_det.Text = "czekaj...";
            gb_det.Refresh();



            // A fresh connection is opened for each call: cs when nr_bazy is 1, cs_dod otherwise.
            MySqlConnection sc_one = new MySqlConnection((pnli.nr_bazy == 1 ? cs : cs_dod));
            if (sc_one.State != ConnectionState.Open)
            {
                try { sc_one.Open(); }
                catch { return; }

            }

            if (sc_one.State != ConnectionState.Open)
            {
                return;
            }

            string cm = "SELECT file_ext, picture FROM ";
            // nr_bazy 1 reads CV_IMG, 2 reads CV_IMG2, and any other value reads CV_IMG3.
            cm = cm + (pnli.nr_bazy == 1 ? "CV_IMG" : (pnli.nr_bazy == 2 ? "CV_IMG2" : "CV_IMG3")) + " ";
            cm = cm + "WHERE cv_img_id=" + ll;


            string pth = rek_par1["temp_pth"].ToString();

            MySqlCommand cmd = new MySqlCommand(cm, sc_one);
            MySqlDataReader r = cmd.ExecuteReader();


            string ext = "";

            if (r.Read())
            {
                Byte[] ba = (Byte[])r["picture"];
                ext = (string)r["file_ext"];
                pnli.lab_ext.Text = ext;

                // Temporary copy name, for example id 42 with ext "pdf" gives
                // temp_pth\test_42.pdf. File.Create overwrites an older copy, and write errors are
                // ignored.
                string pname = pth + "\\test_" + ll.ToString() + "." + ext;
                try
                {
                    using (Stream file = File.Create(pname))
                    {
                        file.Write(ba, 0, ba.Length);
                    }
                }
                catch
                {
                }

                MemoryStream ms = new MemoryStream(ba);

                // This is a substring test on the joined list, so the upper-cased extension only
                // needs to appear somewhere inside it. The MemoryStream is left open because an
                // Image loaded from a stream needs it for its lifetime.
                if ("JPG,JPEG,BMP,PNG,TIFF".Contains(ext.ToUpper()))
                {
                    pb_det.Image = Image.FromStream(ms);
                }
                else
                {
                    if (ll != 0)
                    {
                        lb_det.Visible = true;
                    }
                }
                // The double-click handlers open this path through pok_dokument.
                pb_det.Tag = pname;
                lb_det.Tag = pname;


            }


            gb_det.Text = "Formularz: [" + ll.ToString() + " " + ext + "] - " + pnli.tb_nazwa.Text;
            gb_det.Refresh();




            sc_one.Close(); sc_one.Dispose();
            r.Close(); r.Dispose();


        }

        /// <summary>
        /// Fetches the file just as show_one does, without changing the highlight, then prints the
        /// temporary copy with a printer chosen by its upper-cased extension.
        /// </summary>
        public void print_one(int nrl)
        {

            Panel_form pnli = panels[nrl];




            string pname = "";
            string ext = "";




            pb_det.Image = null;
            lb_det.Visible = false;

            pb_det.Tag = "";


            Int64 ll = pnli.idb;

            gb_det.Text = "czekaj...";
            gb_det.Refresh();


            MySqlConnection sc_one = new MySqlConnection((pnli.nr_bazy == 1 ? cs : cs_dod));



            if (sc_one.State != ConnectionState.Open)
            {
                try { sc_one.Open(); }
                catch { return; }

            }

            if (sc_one.State != ConnectionState.Open)
            {
                return;
            }

            string cm = "SELECT file_ext, picture FROM ";
            cm = cm + (pnli.nr_bazy == 1 ? "CV_IMG" : (pnli.nr_bazy == 2 ? "CV_IMG2" : "CV_IMG3")) + " ";
            cm = cm + "WHERE cv_img_id=" + ll;

            string pth = rek_par1["temp_pth"].ToString();

            MySqlCommand cmd = new MySqlCommand(cm, sc_one);
            MySqlDataReader r = cmd.ExecuteReader();

            string typ = "";


            if (r.Read())
            {
                Byte[] ba = (Byte[])r["picture"];
                ext = (string)r["file_ext"];
                pnli.lab_ext.Text = ext;

                typ = ext.ToUpper();

                pname = pth + "\\test_" + ll.ToString() + "." + ext;
                try
                {
                    using (Stream file = File.Create(pname))
                    {
                        file.Write(ba, 0, ba.Length);
                    }
                }
                catch
                {
                }

                MemoryStream ms = new MemoryStream(ba);

                if ("JPG,JPEG,BMP,PNG,TIFF".Contains(ext.ToUpper()))
                {
                    pb_det.Image = Image.FromStream(ms);
                }
                else
                {
                    if (ll != 0) lb_det.Visible = true;
                }
                pb_det.Tag = pname;
                lb_det.Tag = pname;


            }


            gb_det.Text = "Formularz: [" + ll.ToString() + " " + ext + "] - " + pnli.tb_nazwa.Text;
            gb_det.Refresh();

            sc_one.Close(); sc_one.Dispose();
            r.Close(); r.Dispose();



            // pname stays "" when no row was found, so a missing row or a failed write both end in
            // the error message.
            if (File.Exists(pname))
            {
                // Only these extensions are printed; any other type, such as PDF's neighbours DOC
                // or DWG, is skipped without a message.
                switch (typ)
                {
                    case "JPG":
                    case "JPEG":
                    case "PNG":
                    case "BMP":
                    case "TIFF": ImagePrinter ipr = new ImagePrinter(pname); ipr.Print(); break;
                    case "PDF":  PdfPrinter ppr = new PdfPrinter();          ppr.PrintPdf(pname); break;
                    case "TXT":
                    case "CSV": TextFilePrinter tpr = new TextFilePrinter(pname); tpr.Print(); break;
                    default: break;
                }
            }
            else
            {
                MessageBox.Show("Brak pliku: " + pname, "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        private void pb_det_DoubleClick(object sender, EventArgs e)
        {
            pok_dokument(pb_det.Tag.ToString().Trim());
        }

        /// <summary>
        /// Uses pb_det.Tag, which show_one and print_one set to the same path as lb_det.Tag.
        /// </summary>
        private void lab_pic_DoubleClick(object sender, EventArgs e)
        {
            pok_dokument(pb_det.Tag.ToString().Trim());
        }

        /// <summary>
        /// Starts a process with the document path as its file name, so the document opens in its
        /// associated program, maximized. Any start failure, including an empty path, only shows a
        /// message.
        /// </summary>
        public static void pok_dokument(string pl)
        {
            string spath = pl;
            Process p1 = new Process();
            p1.StartInfo.FileName = spath;
            p1.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;

            try { p1.Start(); }
            catch { MessageBox.Show("Nie udało się uruchomić skojarzonego programu..."); }
        }

        /// <summary>
        /// Counts the ticked panels, asks for confirmation, then prints each one through print_one
        /// in list order.
        /// </summary>
        private void lb_dr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int ile_zazn = 0;
            for (int i = 0; i < panels.Count; i++) if (panels[i].ch_dr.Checked) ile_zazn++;

            if (ile_zazn > 0)
            {
                if (MessageBox.Show("Wydrukować zaznaczone?", "Ilość zaznaczonych: " + ile_zazn.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < panels.Count; i++)
                    {
                        Panel_form pnl = panels[i];
                        // nr_listy equals i here, since ref_forms assigned it from the same loop
                        // order.
                        int p = pnl.nr_listy;

                        if (pnl.ch_dr.Checked)
                        {
                            print_one(p);
                        }
                    }
                    // Shown once the loop ends, whatever each print_one did.
                    MessageBox.Show("Zaznaczone formularze zostały wydrukowane...", "GOTOWE?", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Nic nie zaznaczono...", "Niby co wydrukować?", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

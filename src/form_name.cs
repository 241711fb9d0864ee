/*
 * Collects a tax number and a password, gets six license values either from a remote lookup or
 * from a chosen license file, and rewrites the program's config file with them. The constructor
 * fills defaults and picks file mode when there is no internet connection. bt_ok_Click pads the
 * number, picks the data source and writes the file. Tag is "0" until the write succeeds, then "1"
 * and the form closes. Escape or the cancel button close the form with Tag still "0".
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace TALTAREL
{
    public partial class form_name : Form
    {
        private string prog_name = "";
        /// <summary>
        /// Read once as each form is created, before the constructor body runs, and passed on to
        /// both data sources.
        /// </summary>
        private string strProcessorId = test_bazy.getManagementInfo("Win32_Processor", "ProcessorId");
        /// <summary>
        /// Static, so each new form appends ten more spaces; padding still works because only the
        /// first ten characters are kept.
        /// </summary>
        private static string sp_10 = "";

        public form_name(string prgn)
        {   // START FORM
            InitializeComponent();

            prog_name = prgn;
            lb_ver.Text = prgn;
            for (int i = 1; i <= 10; i++) sp_10 += " ";
            tb_nip.Text = "000-00-00-000";
            this.Tag = "0";

            // Without internet the file option is preselected and a warning is shown; the user can
            // still clear the box.
            if (!cv_proc.check_internet())
            {
                ch_plik.Checked = true;
                lab_int.Visible = true;
            }
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            bt_ok.Visible = false;
            lab_wait.Text = "pobieram informację licencyjną - czekaj...";
            lab_wait.Visible = true;
            lab_wait.Refresh();

            string xnip;

            // Keeps only the digits and pads or cuts them to exactly ten characters, e.g. "123-45"
            // becomes "12345" followed by five spaces, and eleven digits lose the last one.
            string nip = tb_nip.Text.Trim(); string np = ""; foreach (char ss in nip) np += "0123456789".Contains(ss) ? ss.ToString() : ""; np = (np + sp_10).Substring(0,10);
            string pass = tb_pass.Text.Trim().ToUpper();
            string[] sek = new string[] { "", "", "", "", "", "" };
            
            // Whichever source runs, the code below reads all six entries, so both must return a
            // six-element array.
            if (ch_plik.Checked == false) sek = test_bazy.seek_adres(strProcessorId, np, pass, prog_name);
            else sek = dane_z_pliku(strProcessorId, np, pass);

            string nazw = sek[0].Trim();
            xnip = sek[1].Trim();
            string zakl = sek[2].Trim();
            string user = sek[3].Trim();
            string xid = sek[4].Trim();
            string xlogo = sek[5].Trim();
            
            // The whole config file beside the executable is replaced, not merged.
            string pth = System.IO.Path.Combine(Application.StartupPath, "TALTAREL.exe.config");
            
            string configurationFile = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine;
            configurationFile += "<configuration>" + Environment.NewLine;
            configurationFile += "   <appSettings>" + Environment.NewLine;
            configurationFile += "      <add key=\"user_info\" value=\"" + nazw + "\" />" + Environment.NewLine;
            // user_nip gets the trimmed text as typed, dashes included, not the digit-only np.
            configurationFile += "      <add key=\"user_nip\" value=\"" + nip + "\" />" + Environment.NewLine;
            configurationFile += "      <add key=\"user_login\" value=\"" + zakl + "\" />" + Environment.NewLine;
            configurationFile += "      <add key=\"user_pass\" value=\"" + user + "\" />" + Environment.NewLine;
            configurationFile += "      <add key=\"user_enid\" value=\"" + xid + "\" />" + Environment.NewLine;
            configurationFile += "      <add key=\"user_logo\" value=\"" + xlogo + "\" />" + Environment.NewLine;
            // pozostałe ustawienia programu (adresy usług) zostają w pliku
            foreach (string k in System.Configuration.ConfigurationManager.AppSettings.AllKeys.Where(x => !x.StartsWith("user_")))
                configurationFile += "      <add key=\"" + k + "\" value=\"" + System.Configuration.ConfigurationManager.AppSettings[k] + "\" />" + Environment.NewLine;
            configurationFile += "   </appSettings>" + Environment.NewLine;
            configurationFile += "</configuration>" + Environment.NewLine;

            // If writing throws, Tag stays "0" and the form stays open.
            System.IO.File.WriteAllText(pth, configurationFile);
            this.Tag = "1";
            this.Close();
        }

        /// <summary>
        /// If the dialog is cancelled or the file name is wrong, six empty strings come back and
        /// the caller still writes them to the config.
        /// </summary>
        public string[] dane_z_pliku(string proc_id, string np, string pass)
        {
            string[] sek = new string[] { "", "", "", "", "", "" };
            string szyfr = "19";

            string fnames = "USER-23cv.SSZ";

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Pliki licencyjne (SSZ)|*.ssz";
            string otf = ofd.Filter;
            ofd.Title = "Znajdź plik";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string zr = ofd.FileName;
                string fileName = Path.GetFileNameWithoutExtension(zr);

                // Only the name is compared, case-sensitively; the extension is ignored.
                if (fileName != Path.GetFileNameWithoutExtension(fnames))
                {
                    MessageBox.Show("Niewłaściwy plik licencyjny (" + fileName + "), oczekuję " + fnames + "...", "Nic z tego...");
                }
                else
                {
                    string[] sekw = File.ReadAllLines(zr, Encoding.Default);

                    // aut uses the fixed key; from the next line on, szyfr also contains the
                    // upper-cased password, e.g. pass "abc" gives "19ABC86".
                    string aut = test_bazy.Encrypt(pass.Trim().ToUpper(), true, szyfr + "86");
                    szyfr = ("19" + pass.Trim().ToUpper()) + "86";
                    string pass_new = test_bazy.Encrypt(pass.Trim().ToUpper(), true, szyfr);

                    string nazw_new = test_bazy.Encrypt(np, true, szyfr);
                    string xid_new = test_bazy.Encrypt(proc_id, true, szyfr);
                    // The file must have at least four lines; the third gives the name, the fourth
                    // the logo.
                    sek[0] = sekw[2].Replace(Environment.NewLine, "");      //nazwa
                    sek[1] = np;                                            //np
                    sek[2] = pass_new;                                      //demo
                    sek[3] = aut;                                           //haslo
                    sek[4] = xid_new;                                       //xid
                    sek[5] = sekw[3].Replace(Environment.NewLine, "");      //xlogo
                }
            }
            return sek;
        }

        private void f_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape; KeyPreview set in the designer lets the form see the key
            // before any focused control does.
            if (e.KeyChar == (char)27)
                this.Close();
        }
    }
}

/*
 * Holds a Windows Forms dialog that scans one page through WIA, previews it, prints it and returns
 * a description of the saved file to its caller through the form's Tag. The dialog fills its
 * option lists on Load. The Scan button starts StartScanning on a worker task, and TriggerScan
 * then unlocks printing and saving once a preview exists. Scanner wraps a WIA DeviceInfo: scan_set
 * must run before a Scan method so that the A4 pixel size and colour intent are set, and
 * EnvFormatID supplies the format ids passed to ShowTransfer. The same code also declares static
 * report state for form_prc and the zlec_dni day-list holder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WIA;

namespace TALTAREL
{
    public partial class form_prc : Form
    {
        // zmienne globalne dla wszystkich form_prc ======================================
        private static CV_user ret_user = new CV_user();
        // ela raportu:
        private static int all_lines = 0;   // lacznie kartek raportu
        /// <summary>
        /// These counters are static, so every form_prc instance shares them and they keep their
        /// values between report runs until code assigns them again.
        /// </summary>
        private static int nr_linii = 0;    // aktualny numer linii na biezacej kartce
        private static int nr_strony = 0;   // aktualny nr kartki raportu        
        private static int licz_porz = 0;   // liczba poz. raportu ogolnego
        private static int akt_mies = 0;    // numer akt. miesiaca (dla raportu ogol.)
        private static int akt_rok = 0;     // numer akt. roku (dla raportu ogol.)
        /// <summary>
        /// Twelve month names, index 0 being January.
        /// </summary>
        private static string[] miesiace = { "styczeń", "luty", "marzec", "kwiecień", "maj", "czerwiec", "lipiec", "sierpień", "wrzesień", "paździer.", "listopad", "grudzień" };
        // obiekty dla zlecen agregowanych:
        private static DataTable tb_real = new DataTable();     // tablica realizacji w czasie (wszystkie zlecenia dla wybr. pracownika/miesiaca/roku)
        /// <summary>
        /// The tables are static and created once, so rows and columns added to them stay until
        /// code clears or replaces them.
        /// </summary>
        private static DataTable tb_koms = new DataTable();     // tablica obniżek w czasie (komórki)
        private static DataTable tb_rtc = new DataTable();      // tablica realizacji w czasie (dla wybr. pracownika/miesiaca/roku)
        private static DataTable tb_rtck = new DataTable();     // tablica obniżek w czasie (komórki dla wybr. pracownika/miesiaca/roku)
        private static DataTable tb_free = new DataTable();     // tablica woln. wg kalendarza pomp. (dla wybr. pracownika/miesiaca/roku)
        private static int il_days = 0;                         // ilosc dni w miesiacu
        // czcionki dla raportu PDF:
        private static Font f0 = new Font("Arial", 6);
        /// <summary>
        /// Font sizes are in points, from 6 up to 77.
        /// </summary>
        private static Font f1 = new Font("Arial", 7);
        private static Font f1b = new Font("Arial", 7, FontStyle.Bold);
        private static Font f2 = new Font("Arial", 8);
        private static Font f2b = new Font("Arial", 8, FontStyle.Bold);
        private static Font f3 = new Font("Arial", 12);
        private static Font f3b = new Font("Arial", 12, FontStyle.Bold);
        private static Font f4 = new Font("Arial", 16);
        private static Font f7s = new Font("Arial", 77);
        // zmienne ramki, kolor wypelniania itp.
        private static Pen pn0 = new Pen(Brushes.Black, 0.1f);
        private static Pen pn1 = new Pen(Brushes.Black, 1);
        private static Pen pn2 = new Pen(Brushes.Black, 1.5f);
        private static Pen pn3 = new Pen(Brushes.Black, 2);
        /// <summary>
        /// The page geometry values start at 0 and carry nothing until report code assigns them.
        /// </summary>
        private static float hg = 0;
        private static float wd = 0;
        private static float tp = 0;
        private static float bt = 0;
        private static float lt = 0;
        private static float lh0 = 0;
        private static float lh1 = 0;
        private static float lh2 = 0;
        private static float lh3 = 0;
        private static float lh4 = 0;
        private static SolidBrush brush = new SolidBrush(Color.LightGray);
        /// <summary>
        /// One shared default StringFormat, so changes to its alignment affect every later drawing
        /// call that uses it.
        /// </summary>
        private static StringFormat sf = new StringFormat();
        // zmienne dla raportu sumarycznego (CSV)w arkuszu zbiorczym ABCD: -----------------
        private static int[] zlecs = { 999000, 999002, 999003, 999013, 999023, 999004, 999005, 999006, 999007, 999008, 999009, 999001 };
        // zmienne dla raportu jednego zlecenia: ====================================
        private static bool add_line = true;        // ustala czy jest potrzebna dodatkowa linia
        /// <summary>
        /// Cell counters for the single-order report.
        /// </summary>
        private static int one_lines = 0;           // lacznie komorek w raporcie pojedynczym
        private static int one_linesk = 0;          // lacznie komorek w raporcie pojedynczym za wykonanie
        private static DataTable one_zlec = new DataTable();    // tablica raportu pojedynczego
        private static DataTable one_koms = new DataTable();    // tablica obnizek raportu pojedynczego
        private static bool show_dets = false;      // czy raport ma pokazac poszczeg. procedury/komorki -----
    }

    /// <summary>
    /// Holds one order with a value per day slot, where lista, lista_od and lista_do are parallel
    /// lists and the same index means the same slot in each.
    /// </summary>
    internal class zlec_dni
    {
        // zlecenie z godzinami wykonania w poszczegolnych dniach miesiaca
        public int zlecenie;
        public string zlec_opis = "";
        public List<decimal> lista = new List<decimal>();
        public List<string> lista_od = new List<string>();
        public List<string> lista_do = new List<string>();

        /// <summary>
        /// Replaces all three lists with new ones of exactly ild entries (0 for the decimals, ""
        /// for the strings). For example, ild = 31 gives 31 zeros and 62 empty strings, while ild
        /// of 0 or less leaves all three empty.
        /// </summary>
        public void dni_init(int ild)
        {
            lista = new List<decimal>();
            lista_od = new List<string>();
            lista_do = new List<string>();
            for (int i = 0; i < ild; i++)
            {
                lista.Add(0);
                lista_od.Add("");
                lista_do.Add("");
            }
        }
    }

    public partial class form_scan : Form
    {
        // Jest to formularz skanowania dokumentu
        private static string file_to_save = "";
        /// <summary>
        /// Static, so it is shared by every form_scan instance, and each constructor call replaces
        /// it with the caller's object.
        /// </summary>
        private static opis_pliku opsp = new opis_pliku();
        private CV_user akt_user = new CV_user();

        private IContainer components = null;
        private GroupBox gb_skan;
        private PictureBox pcb;
        private ListBox lstb;
        private Button bt_end;
        private Label label1;
        private Label label2;
        private ComboBox cb_frm;
        private ComboBox cb_res;
        private Label label3;
        private Label label4;
        private Panel panel1;
        private RadioButton rb_GR;
        private RadioButton rb_BW;
        private RadioButton rb_CL;
        private Button bt_scan;
        private Button bt_dr;
        private Button bt_save;
        private Label label5;
        private TextBox tb_nazwa;

        /// <summary>
        /// Stores the target path, user and file description, shows the path as the window title,
        /// and sets Tag to the description with nazwa set to "NO". The caller can read Tag after
        /// the dialog closes to learn the outcome.
        /// </summary>
        public form_scan(string plk, opis_pliku op, CV_user aku)
        {
            // this form have to launch scanner device
            file_to_save = plk;
            akt_user = aku;
            opsp = op;

            string tmp = "SCAN";
            // Maps the group code to a caption word, for example "PACJ" becomes "PACJENT", and any
            // unknown code gives "SCAN".
            switch (opsp.typ)
            {
                case "FORM":
                    tmp = "FORMULARZ";
                    break;

                case "PACJ":
                    tmp = "PACJENT";
                    break;

                case "PRAC":
                    tmp = "PRACOWNIK";
                    break;

                case "ZLEC":
                    tmp = "ZLECENIE";
                    break;

                default:
                    tmp = "SCAN";
                    break;
            }

            InitializeComponent();

            this.Text = file_to_save;
            pcb.Dock = DockStyle.Fill;
            pcb.SizeMode = PictureBoxSizeMode.Zoom; // Mono: duży obraz 24bpp w trybie Normal nie jest rysowany
            // The group caption changes only when a type code is present. Otherwise the designer
            // text stays.
            if (opsp.typ.Length > 0)
            {
                gb_skan.Text = "Dokument zostanie przypisany do grupy: " + tmp;
            }

            // The text box receives the caller's name before nazwa is overwritten with the "NO"
            // marker, so this order matters.
            tb_nazwa.Text = opsp.nazwa;
            opsp.nazwa = "NO";
            this.Tag = opsp;
        }

        /// <summary>
        /// Fills the scanner list and the format and resolution choices, then selects PNG, 150 dpi
        /// and grayscale as defaults. The order PNG, JPEG, TIFF must match the index switch in
        /// StartScanning. The first scanner is selected only if the list is not empty.
        /// </summary>
        private void form_scan_Load(object sender, EventArgs e)
        {
            ListScanners();

            cb_frm.Items.Clear();
            cb_frm.Items.AddRange(new object[] {
                "PNG",
                "JPEG",
                "TIFF" });
            cb_frm.SelectedIndex = 0;

            cb_res.Items.Clear();
            cb_res.Items.AddRange(new object[] {
                "150",
                "300",
                "600" });
            cb_res.SelectedIndex = 0;

            rb_GR.Checked = true;

            if (lstb.Items.Count > 0)
            {
                lstb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Locks printing, saving and the name box for the scan, and sets Tag to a fresh empty
        /// opis_pliku held in a local variable, not the static field. The scan runs on a pool task,
        /// and TriggerScan runs after it has finished, whether or not it succeeded.
        /// </summary>
        private void bt_scan_Click(object sender, EventArgs e)
        {
            bt_dr.Enabled = false;
            bt_save.Enabled = false;
            tb_nazwa.ReadOnly = true;

            opis_pliku opsp = new opis_pliku();
            this.Tag = opsp;

            System.Threading.Tasks.Task.Factory
                .StartNew(StartScanning)
                .ContinueWith((result) => TriggerScan());
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. Buttons are unlocked, and Tag becomes a new object
        /// with nazwa "YES", only when a preview image exists. After a failed scan the controls
        /// stay locked.
        /// </summary>
        private void TriggerScan()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (pcb.Image != null)
                {
                    bt_dr.Enabled = true;
                    bt_save.Enabled = true;
                    tb_nazwa.ReadOnly = false;
                    opis_pliku opsp = new opis_pliku();
                    opsp.nazwa = "YES";
                    this.Tag = opsp;
                }
            }));
        }

        /// <summary>
        /// Runs on the worker task, so every read of controls goes through Invoke. scan_set is
        /// called before any Scan method so that resolution, pixel size and colour intent are set
        /// when the scan starts.
        /// </summary>
        public void StartScanning()
        {
            Scanner device = null;
            this.Invoke(new MethodInvoker(() =>
            {
                device = lstb.SelectedItem as Scanner;

                string clmode = "GR";
                if (rb_BW.Checked) clmode = "BW";
                else if (rb_CL.Checked) clmode = "CL";

                // The resolution items are strings, so "300" is converted to 300.
                int res = Convert.ToInt32(cb_res.SelectedItem);

                if (device != null)
                {
                    device.scan_set(res, clmode);
                }
            }));

            // With no scanner selected, a warning is shown and the method returns early.
            // TriggerScan still runs afterwards.
            if (device == null)
            {
                MessageBox.Show("Musisz wskazać skaner, którego chcesz użyć...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ImageFile image = new ImageFile();
            string imageExtension = "";

            // The scan itself is invoked on the UI thread, so the WIA transfer dialog belongs to
            // the form's thread while this task waits in Invoke.
            this.Invoke(new MethodInvoker(() =>
            {
                // Indices 0, 1 and 2 follow the cb_frm order. Any other index leaves an empty
                // ImageFile and an empty extension.
                switch (cb_frm.SelectedIndex)
                {
                    case 0:
                        image = device.ScanPNG();
                        imageExtension = ".png";
                        break;

                    case 1:
                        image = device.ScanJPEG();
                        imageExtension = ".jpeg";
                        break;

                    case 2:
                        image = device.ScanTIFF();
                        imageExtension = ".tiff";
                        break;

                    default:
                        break;
                }
            }));

            // The extension is appended to the stored path, so "doc" becomes "doc.png".
            file_to_save = file_to_save + imageExtension;

            // An existing file at that path is deleted first, so SaveFile writes to a path that is
            // free.
            if (System.IO.File.Exists(file_to_save))
            {
                System.IO.File.Delete(file_to_save);
            }

            try
            {
                image.SaveFile(file_to_save);
                // The preview is loaded from the saved file and assigned on the UI thread. A
                // non-null Image is what TriggerScan checks.
                this.Invoke(new MethodInvoker(() => { pcb.Image = new Bitmap(file_to_save); }));
            }
            catch
            {
                // If saving or loading fails, the preview is cleared so TriggerScan keeps printing
                // and saving locked, and Tag is reset to an empty description.
                this.Invoke(new MethodInvoker(() => { pcb.Image = null; }));
                MessageBox.Show("Nie udało się zapisać skanu...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                opis_pliku opsp = new opis_pliku();
                this.Tag = opsp;
            }
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            string s1 = System.IO.Path.GetExtension(file_to_save);
            // PadRight(1) turns an empty extension into " " so Substring(0, 1) cannot throw.
            // ".png" becomes "png".
            if (s1.PadRight(1).Substring(0, 1) == ".") { s1 = s1.Substring(1); }

            string s2 = tb_nazwa.Text.Trim();

            // Each listed character is replaced by "_", for example "wynik 1/2" becomes "wynik
            // 1_2". Spaces are kept.
            string s3 = "/.,;:'|{}[]^*()+";
            for (int i = 0; i < s3.Length; i++)
            {
                string s4 = s3.Substring(i, 1);
                s2 = s2.Replace(s4, "_");
            }

            // The result can be empty only when the typed text was blank, since replacement keeps
            // the length.
            if (s2.Length == 0)
            {
                MessageBox.Show("Musisz podać jakiś opis tego skanu...");
                tb_nazwa.Focus();
                return;
            }

            string fn = System.IO.Path.GetFileNameWithoutExtension(s2);

            // When this finishes, nazwa holds the cleaned text, fileExt holds the extension
            // without its dot, and fileName holds the full path. Tag is set before Close so the
            // caller can read it.
            opsp.nazwa = fn;
            opsp.fileExt = s1;
            opsp.nazwa = s2;
            opsp.fileName = file_to_save;
            this.Tag = opsp;

            this.Close();
        }

        /// <summary>
        /// The document prints only after the user confirms the print dialog. PrintPage draws the
        /// single page.
        /// </summary>
        private void bt_dr_Click(object sender, EventArgs e)
        {
            // metoda drukowania skanu

            PrintDocument printDocument = new PrintDocument();
            printDocument.PrintPage += new PrintPageEventHandler(PrintPage);

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printDocument;

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.Print();
            }
        }

        /// <summary>
        /// Scales the saved scan to fit the page bounds while keeping its aspect ratio, drawn from
        /// the page's top-left corner. If the file is missing, a warning is shown instead.
        /// </summary>
        private void PrintPage(Object o, PrintPageEventArgs e)
        {
            if (System.IO.File.Exists(file_to_save))
            {
                try
                {
                    //Load the image we want to print
                    //open image file and convert it to bitmap format
                    Image toprint = Image.FromFile(file_to_save);

                    Rectangle m = e.PageBounds;

                    // A wider image keeps the full page width and shrinks its height. Otherwise it
                    // keeps the full height and shrinks its width. For example, a 2480x3508 image
                    // on an 827x1169 page has ratio 0.7070 against 0.7074, so its width becomes
                    // 0.7070 × 1169 = 826.
                    if ((double)toprint.Width / (double)toprint.Height > (double)m.Width / (double)m.Height) // image is wider
                    {
                        m.Height = (int)((double)toprint.Height / (double)toprint.Width * m.Width);
                    }
                    else
                    {
                        m.Width = (int)((double)toprint.Width / (double)toprint.Height * m.Height);
                    }

                    // Any exception while loading or drawing is caught and ignored, so the page
                    // prints without the image.
                    e.Graphics.DrawImage(toprint, m);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                MessageBox.Show("Nie ma czego drukować...", "Nic z tego...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: printing and saving start disabled and the name box starts read-only
        /// until TriggerScan unlocks them.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_skan = new GroupBox();
            this.pcb = new PictureBox();
            this.lstb = new ListBox();
            this.bt_end = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cb_frm = new ComboBox();
            this.cb_res = new ComboBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.panel1 = new Panel();
            this.rb_GR = new RadioButton();
            this.rb_BW = new RadioButton();
            this.rb_CL = new RadioButton();
            this.bt_scan = new Button();
            this.bt_dr = new Button();
            this.bt_save = new Button();
            this.label5 = new Label();
            this.tb_nazwa = new TextBox();
            this.gb_skan.SuspendLayout();
            ((ISupportInitialize)(this.pcb)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_skan
            // 
            this.gb_skan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gb_skan.Controls.Add(this.pcb);
            this.gb_skan.Location = new Point(5, 12);
            this.gb_skan.Name = "gb_skan";
            this.gb_skan.Size = new Size(420, 594);
            this.gb_skan.TabIndex = 0;
            this.gb_skan.TabStop = false;
            this.gb_skan.Text = "Skanowany dokument";
            // 
            // pcb
            // 
            this.pcb.Dock = DockStyle.Fill;
            this.pcb.Location = new Point(3, 16);
            this.pcb.Name = "pcb";
            this.pcb.Size = new Size(414, 575);
            this.pcb.TabIndex = 0;
            this.pcb.TabStop = false;
            // 
            // lstb
            // 
            this.lstb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lstb.FormattingEnabled = true;
            this.lstb.Location = new Point(431, 34);
            this.lstb.Name = "lstb";
            this.lstb.Size = new Size(228, 134);
            this.lstb.TabIndex = 0;
            // 
            // bt_end
            // 
            this.bt_end.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_end.BackColor = Color.FromArgb(224, 224, 224);
            this.bt_end.FlatAppearance.BorderSize = 0;
            this.bt_end.FlatAppearance.MouseDownBackColor = Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = Color.Silver;
            this.bt_end.FlatStyle = FlatStyle.Flat;
            this.bt_end.Location = new Point(584, 5);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new Size(75, 23);
            this.bt_end.TabIndex = 110;
            this.bt_end.Text = "Zamknij";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new EventHandler(this.bt_end_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(431, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 13);
            this.label1.TabIndex = 111;
            this.label1.Text = "Dostępne skanery";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(428, 171);
            this.label2.Name = "label2";
            this.label2.Size = new Size(64, 13);
            this.label2.TabIndex = 112;
            this.label2.Text = "Format pliku";
            // 
            // cb_frm
            // 
            this.cb_frm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cb_frm.FormattingEnabled = true;
            this.cb_frm.Location = new Point(431, 187);
            this.cb_frm.Name = "cb_frm";
            this.cb_frm.Size = new Size(228, 21);
            this.cb_frm.TabIndex = 113;
            // 
            // cb_res
            // 
            this.cb_res.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cb_res.FormattingEnabled = true;
            this.cb_res.Location = new Point(431, 227);
            this.cb_res.Name = "cb_res";
            this.cb_res.Size = new Size(228, 21);
            this.cb_res.TabIndex = 115;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(428, 211);
            this.label3.Name = "label3";
            this.label3.Size = new Size(98, 13);
            this.label3.TabIndex = 114;
            this.label3.Text = "Rozdzielczość (dpi)";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(428, 251);
            this.label4.Name = "label4";
            this.label4.Size = new Size(57, 13);
            this.label4.TabIndex = 116;
            this.label4.Text = "Tryb pracy";
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rb_GR);
            this.panel1.Controls.Add(this.rb_BW);
            this.panel1.Controls.Add(this.rb_CL);
            this.panel1.Location = new Point(431, 267);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(228, 72);
            this.panel1.TabIndex = 117;
            // 
            // rb_GR
            // 
            this.rb_GR.AutoSize = true;
            this.rb_GR.Location = new Point(3, 26);
            this.rb_GR.Name = "rb_GR";
            this.rb_GR.Size = new Size(106, 17);
            this.rb_GR.TabIndex = 2;
            this.rb_GR.TabStop = true;
            this.rb_GR.Text = "odcienie szarości";
            this.rb_GR.UseVisualStyleBackColor = true;
            // 
            // rb_BW
            // 
            this.rb_BW.AutoSize = true;
            this.rb_BW.Location = new Point(3, 49);
            this.rb_BW.Name = "rb_BW";
            this.rb_BW.Size = new Size(75, 17);
            this.rb_BW.TabIndex = 1;
            this.rb_BW.TabStop = true;
            this.rb_BW.Text = "czerń i biel";
            this.rb_BW.UseVisualStyleBackColor = true;
            // 
            // rb_CL
            // 
            this.rb_CL.AutoSize = true;
            this.rb_CL.Location = new Point(3, 3);
            this.rb_CL.Name = "rb_CL";
            this.rb_CL.Size = new Size(48, 17);
            this.rb_CL.TabIndex = 0;
            this.rb_CL.TabStop = true;
            this.rb_CL.Text = "kolor";
            this.rb_CL.UseVisualStyleBackColor = true;
            // 
            // bt_scan
            // 
            this.bt_scan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_scan.BackColor = Color.White;
            this.bt_scan.FlatStyle = FlatStyle.Flat;
            this.bt_scan.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.bt_scan.Location = new Point(431, 385);
            this.bt_scan.Name = "bt_scan";
            this.bt_scan.Size = new Size(228, 70);
            this.bt_scan.TabIndex = 118;
            this.bt_scan.Text = "Skanuj dokument";
            this.bt_scan.UseVisualStyleBackColor = false;
            this.bt_scan.Click += new EventHandler(this.bt_scan_Click);
            // 
            // bt_dr
            // 
            this.bt_dr.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_dr.BackColor = Color.White;
            this.bt_dr.Enabled = false;
            this.bt_dr.FlatStyle = FlatStyle.Flat;
            this.bt_dr.Location = new Point(431, 461);
            this.bt_dr.Name = "bt_dr";
            this.bt_dr.Size = new Size(228, 31);
            this.bt_dr.TabIndex = 119;
            this.bt_dr.Text = "Drukuj dokument";
            this.bt_dr.UseVisualStyleBackColor = false;
            this.bt_dr.Click += new EventHandler(this.bt_dr_Click);
            // 
            // bt_save
            // 
            this.bt_save.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_save.BackColor = Color.White;
            this.bt_save.Enabled = false;
            this.bt_save.FlatStyle = FlatStyle.Flat;
            this.bt_save.Location = new Point(431, 572);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new Size(228, 31);
            this.bt_save.TabIndex = 120;
            this.bt_save.Text = "Zapisz do bazy";
            this.bt_save.UseVisualStyleBackColor = false;
            this.bt_save.Click += new EventHandler(this.bt_save_Click);
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(428, 531);
            this.label5.Name = "label5";
            this.label5.Size = new Size(129, 13);
            this.label5.TabIndex = 121;
            this.label5.Text = "Opis do zapisania w bazie";
            // 
            // tb_nazwa
            // 
            this.tb_nazwa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tb_nazwa.Location = new Point(431, 547);
            this.tb_nazwa.Name = "tb_nazwa";
            this.tb_nazwa.ReadOnly = true;
            this.tb_nazwa.Size = new Size(228, 20);
            this.tb_nazwa.TabIndex = 122;
            // 
            // form_scan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 610);
            this.Controls.Add(this.tb_nazwa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_dr);
            this.Controls.Add(this.bt_scan);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_res);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_frm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.lstb);
            this.Controls.Add(this.gb_skan);
            this.Name = "form_scan";
            this.Text = "Skanowanie";
            this.Load += new EventHandler(this.form_scan_Load);
            this.gb_skan.ResumeLayout(false);
            ((ISupportInitialize)(this.pcb)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// WIA file format ids, passed to ShowTransfer to choose the output format of a scan.
    /// </summary>
    public abstract class EnvFormatID
    {
        public const string FormatID_JPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
        public const string FormatID_PNG = "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}";
        public const string FormatID_TIFF = "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}";
        public const string FormatID_BMP = "{B96B3CAA-0728-11D3-9D7B-0000F81EF32E}";
        public const string FormatID_GIF = "{B96B3CB0-0728-11D3-9D7B-0000F81EF32E}";
        public const string FormatID_WDP = "{A26CEC36-234C-4950-AE16-E34AACE71D0D}";
    }

    internal partial class Scanner
    {
        // to jest klasa wirtualnego skanera:
        private readonly DeviceInfo _deviceInfo;

        // wiec tu sa parametry jego sterowania:
        private int resolution = 0;                 // rozdzielczosc
        /// <summary>
        /// These stay 0 until scan_set computes them.
        /// </summary>
        private int width_pixel = 0;                // szerokosc w pixelach
        private int height_pixel = 0;               // wysokosc w pixelach
        private int color_mode = 0;                 // tryb koloru

        /// <summary>
        /// Only the DeviceInfo is kept. Each Scan method connects to the device again.
        /// </summary>
        public Scanner(DeviceInfo deviceInfo)
        {
            // to jest dodruk skanera:
            _deviceInfo = deviceInfo;
        }

        /// <summary>
        /// "BW" selects the text intent, "CL" selects colour, and "GR" or any other code selects
        /// grayscale.
        /// </summary>
        public void scan_set(int res, string cl)
        {
            // metoda ustawien skanera w klasie
            // trzeba okreslic kolor/czerny-biel/odcienie szarosci
            color_mode = (int)WIA.WiaImageIntent.GrayscaleIntent;                // domyslnie odcienie szarosci
            if (cl == "BW") color_mode = (int)WIA.WiaImageIntent.TextIntent; // czore-biale
            else if (cl == "CL") color_mode = (int)WIA.WiaImageIntent.ColorIntent; // pelen kolor

            // The scan area is an A4 sheet, 8.2677 x 11.6929 inches (210 x 297 mm), converted to
            // pixels and truncated. At 300 dpi that gives 2480 x 3507, and at 150 dpi it gives
            // 1240 x 1753.
            resolution = res;

            // trzeba wyliczyc wielkosc skanu w pixelach (A4):
            width_pixel = (int)(resolution * 8.267716535433072);
            height_pixel = (int)(resolution * 11.692913385826772);
        }

        /// <summary>
        /// Connects, takes item 1 (WIA collections start at 1), applies the settings, and runs the
        /// transfer dialog for PNG. With the third argument true, cancelling raises a COMException.
        /// Only COMException is caught. In that case, or when the result is not an ImageFile, a new
        /// empty ImageFile is returned.
        /// </summary>
        public ImageFile ScanPNG()
        {
            Device _device = _deviceInfo.Connect();

            WIA.CommonDialog dialog = new WIA.CommonDialog();
            var items = _device.Items[1];

            try
            {
                AdjustScannerSettings(items, resolution, 0, 0, width_pixel, height_pixel, 0, 0, color_mode);

                var contr1 = dialog.ShowTransfer(items, EnvFormatID.FormatID_PNG, true);
                if (contr1 is ImageFile)
                {
                    return (ImageFile)contr1;
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // The signed error code is cast to uint so it can be compared with the hex
                // constants.
                uint error = (uint)ex.ErrorCode;
                if (error == 0x80210006)  // 	2149646342  0x80210006	WIA_ERROR_BUSY
                {
                    MessageBox.Show("Skaner nie jest gotowy do pracy...");
                }
                else if (error == 0x80210064)   // 2149646436 0x80210064
                {
                    // This code shows the scan-aborted message.
                    MessageBox.Show("Przerwano skanowanie...");
                }
                else
                {
                    MessageBox.Show(ex.ToString() + System.Environment.NewLine + "Nieznany błąd...", "Error", MessageBoxButtons.OK);
                }
            }

            return new ImageFile();
        }

        /// <summary>
        /// Same flow as ScanPNG, with the JPEG format id.
        /// </summary>
        public ImageFile ScanJPEG()
        {
            Device _device = _deviceInfo.Connect();

            WIA.CommonDialog dialog = new WIA.CommonDialog();
            var items = _device.Items[1];

            try
            {
                AdjustScannerSettings(items, resolution, 0, 0, width_pixel, height_pixel, 0, 0, color_mode);

                var contr1 = dialog.ShowTransfer(items, EnvFormatID.FormatID_JPEG, true);

                if (contr1 is ImageFile)
                {
                    return (ImageFile)contr1;
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                uint error = (uint)ex.ErrorCode;
                if (error == 0x80210006)  // 	2149646342  0x80210006	WIA_ERROR_BUSY
                {
                    MessageBox.Show("Skaner nie jest gotowy do pracy...");
                }
                else if (error == 0x80210064)   // 2149646436 0x80210064
                {
                    MessageBox.Show("Przerwano skanowanie...");
                }
                else
                {
                    MessageBox.Show(ex.ToString() + System.Environment.NewLine + "Nieznany błąd...", "Error", MessageBoxButtons.OK);
                }
            }


            return new ImageFile();
        }

        /// <summary>
        /// Same flow as ScanPNG, with the TIFF format id.
        /// </summary>
        public ImageFile ScanTIFF()
        {
            Device _device = _deviceInfo.Connect();

            WIA.CommonDialog dialog = new WIA.CommonDialog();
            var items = _device.Items[1];

            try
            {
                AdjustScannerSettings(items, resolution, 0, 0, width_pixel, height_pixel, 0, 0, color_mode);

                var contr1 = dialog.ShowTransfer(items, EnvFormatID.FormatID_TIFF, true);

                if (contr1 is ImageFile)
                {
                    return (ImageFile)contr1;
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                uint error = (uint)ex.ErrorCode;
                if (error == 0x80210006)  // 	2149646342  0x80210006	WIA_ERROR_BUSY
                {
                    MessageBox.Show("Skaner nie jest gotowy do pracy...");
                }
                else if (error == 0x80210064)   // 2149646436 0x80210064
                {
                    MessageBox.Show("Przerwano skanowanie...");
                }
                else
                {
                    MessageBox.Show(ex.ToString() + System.Environment.NewLine + "Nieznany błąd...", "Error", MessageBoxButtons.OK);
                }
            }



            return new ImageFile();
        }

        /// <summary>
        /// Writes the WIA scan properties one by one, with the colour intent written last. Callers
        /// pass a start of 0,0 and brightness and contrast of 0, so the area begins at the top-left
        /// corner and its size comes from scan_set.
        /// </summary>
        private static void AdjustScannerSettings(IItem scannnerItem, int scanResolutionDPI, int scanStartLeftPixel, int scanStartTopPixel, int scanWidthPixels, int scanHeightPixels, int brightnessPercents, int contrastPercents, int colorMode)
        {
            SetWIAProperty(scannnerItem.Properties, "6147", scanResolutionDPI);     // "6147" - WIA_HORIZONTAL_SCAN_RESOLUTION_DPI;
            SetWIAProperty(scannnerItem.Properties, "6148", scanResolutionDPI);     // "6148" - WIA_VERTICAL_SCAN_RESOLUTION_DPI;
            SetWIAProperty(scannnerItem.Properties, "6149", scanStartLeftPixel);    // "6149" - WIA_HORIZONTAL_SCAN_START_PIXEL;
            SetWIAProperty(scannnerItem.Properties, "6150", scanStartTopPixel);     // "6150" - WIA_VERTICAL_SCAN_START_PIXEL;
            SetWIAProperty(scannnerItem.Properties, "6151", scanWidthPixels);       // "6151" - WIA_HORIZONTAL_SCAN_SIZE_PIXELS;
            SetWIAProperty(scannnerItem.Properties, "6152", scanHeightPixels);      // "6152" - WIA_VERTICAL_SCAN_SIZE_PIXELS;
            SetWIAProperty(scannnerItem.Properties, "6154", brightnessPercents);    // "6154" - WIA_SCAN_BRIGHTNESS_PERCENTS;
            SetWIAProperty(scannnerItem.Properties, "6155", contrastPercents);      // "6155" - WIA_SCAN_CONTRAST_PERCENTS;

            SetWIAProperty(scannnerItem.Properties, "6146", colorMode);             // "6146" - WIA_SCAN_COLOR_MODE;
        }
    }
}

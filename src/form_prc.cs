/*
 * Shows staff rows from the CV_PRA table in grid1, each with that person's newest log-in and
 * log-out times, and lays out its panels for one of three modes (ADMIN, USER, DICT) passed to the
 * constructor. The constructor stores the system code, connection strings and parameter row in
 * fields, then calls fill_prac, which queries MySQL and keeps one row per kod. The resulting table
 * is bound to grid1, whose columns are all hidden and then a chosen set is shown again with
 * headers, widths and order. Several fields are static, so every open instance of the form shares
 * them and each new instance overwrites them. Escape or bt_end closes the form, and checking
 * ch_admin clears and locks the other role check boxes.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace TALTAREL
{
	public partial class form_prc : Form
	{
		int akt_prac = 0;
		int akt_prac_id = 0;
		int akt_size = 0;
		int akt_day_id = 0;
		CV_user akt_user = new CV_user();
		string akt_prac_op = "";
		/// <summary>
		/// Static, like tb_prac, rek_par1, cs and cs_dod below: opening a second form_prc replaces
		/// these values for every instance already open.
		/// </summary>
		static string ver;
		static DataTable tb_prac;
		static DataRow rek_par1;
		static string cs;
		static string cs_dod;
		private string system = "";
		/// <summary>
		/// Starting value only; the constructor always replaces it with its trb argument.
		/// </summary>
		string tryb = "ADMIN";
		static DataTable tbdr;
		DataGridViewRow rw;
		static Font normal;
		static Font blokada;
		static List<zlec_dni> godziny;
		DataTable tb_nb = new DataTable();
		/// <summary>
		/// These hold a single byte until the constructor assigns the decoded logo. After that both
		/// fields refer to the same array, so a change made through one is visible through the
		/// other.
		/// </summary>
		byte[] akt_logo_bytes = { 32 };
		byte[] akt_bytes = { 32 };
		string akt_l64 = "";
		string akt_l64f = "";
		string akt_ext = "";
		int[] nums = new int[6];
		bool show_only = true;

		IContainer components;
		CheckBox ch_nad;
		CheckBox ch_g;
		CheckBox ch_k;
		CheckBox ch_rec;
		SplitContainer spc_ur;
		GroupBox groupBox1;
		DateTimePicker tb_do2;
		DateTimePicker tb_od2;
		TextBox tb_gdo;
		TextBox tb_god;
		Label label25;
		Label label22;
		Button bt_zap;
		Label label23;
		Label label24;
		GroupBox gb_dod;
		DateTimePicker tb_do;
		DateTimePicker tb_od;
		Label label21;
		ComboBox cb_pow;
		Button bt_dop;
		Label label20;
		Label label19;
		GroupBox gb_lista;
		DataGridView grid2;
		Button bt_doks;
		SplitContainer spc_main;
		SplitContainer spc_up;
		GroupBox gb1;
		DataGridView grid1;
		CheckBox ch_blok;
		LinkLabel lb_fks;
		GroupBox gb2;
		TextBox k_log;
		Label label40;
		TextBox k_ur;
		Label label26;
		TextBox k_emp;
		TextBox tb_kass;
		Label label37;
		TextBox k_kom;
		TextBox k_tel;
		Label label32;
		Label label27;
		TextBox k_folder;
		Label label4;
		TextBox k_uwg;
		TextBox k_has;
		Label l_has;
		Label label12;
		Label label9;
		Label l_log;
		TextBox k_kod;
		Label label8;
		Label label1;
		Label label5;
		Label label6;
		Button bt_kor;
		TextBox k_naz;
		Label label7;
		TextBox k_im;
		TextBox k_em;
		Button bt_new;
		LinkLabel lb_zdj;
		PictureBox pcb;
		PictureBox pcf;
		Label lab_rej;
		Button bt_det;
		LinkLabel lb_ref;
		Button bt_dr;
		DateTimePicker dtp_prac;
		TextBox pole_seek;
		Button bt_end;
		CheckBox ch_lek;
		CheckBox ch_admin;
		TextBox k_graf;
		Label label2;
		TextBox k_ilm;
		TabControl tabPrac;
		TabPage tabPage1;
		TabPage tabPage2;
		RichTextBox rt_info;
		CheckBox ch_pie;
		Label label13;
		TextBox tb_spec;
		TextBox tb_nfz;
		Label label14;
		TextBox tb_upr;
		TextBox tb_us;
		Label label10;
		Label label11;
		TextBox k_ksef;
		Label label3;
		TextBox k_mac_imei;
		CheckBox ch_cv_img;
		Label label42;
		TextBox tb_pesel;
		TextBox tb_nip;
		Label label15;
		Label label16;

		public form_prc(string sys, string css, string css2, DataRow rkp, CV_user aku, string trb)
		{
			InitializeComponent();
			test_bazy.set_color("CMV", this, rkp, 3);

			Tag = ret_user;
			normal = SystemFonts.DefaultFont;
			// blokada keeps the default font's family at 14 points. Both fonts are static, so each
			// new form replaces them for all instances.
			blokada = new Font(normal.Name, 14);

			gb1.Dock = DockStyle.Fill;
			gb_lista.Dock = DockStyle.Fill;
			grid1.Dock = DockStyle.Fill;
			grid2.Dock = DockStyle.Fill;
			spc_up.Dock = DockStyle.Fill;
			
			// Lets the form see key presses before the focused child control does, so
			// form_prc_KeyPress can close the form on Escape from any field.
			KeyPreview = true;
			rek_par1 = rkp;
			cs = css;
			cs_dod = css2;
			akt_user = aku;
			// system has to be set here, before fill_prac runs further down, because fill_prac
			// uses it to choose its WHERE clause.
			system = sys;
			tryb = trb;

			sf.Alignment = StringAlignment.Far;
			// rek_par1 must contain 'wersja' and 'logo' columns, because the DataRow indexer
			// throws on a missing column name.
			ver = rek_par1["wersja"].ToString();
			
			// ch_blok stays disabled in every mode except ADMIN, which turns it back on. A trb
			// value other than the three handled here keeps the designer's panel layout.
			ch_blok.Enabled = false;
			if(trb == "ADMIN")
			{
				spc_main.Panel2Collapsed = false;
				spc_up.Panel2Collapsed = true;
				spc_ur.Panel1Collapsed = true;
				gb_lista.Text = "Historia logowania";
				lb_ref.Visible = true;
				ch_blok.Enabled = true;
			}
			else if(trb == "USER")
			{
				spc_main.Panel2Collapsed = true;
				spc_up.Panel2Collapsed = false;
				spc_ur.Panel1Collapsed = false;
				gb_lista.Text = "Historia wpisów";
				lb_ref.Visible = false;
			}
			else if (trb == "DICT")
			{
				spc_main.Panel2Collapsed = true;
				spc_up.Panel2Collapsed = true;
				lb_ref.Visible = false;
				bt_det.Visible = false;
				bt_doks.Visible = false;
			}

			pola_ro(true);
			
			// Absence reasons for cb_pow: kod is the stored value and opis is the text the user
			// sees.
			tb_nb.Columns.Add("kod", typeof(string));
			tb_nb.Columns.Add("opis", typeof(string));
			tb_nb.Rows.Add(new object[] { "UR", "urlop wypoczynkowy" });
			tb_nb.Rows.Add(new object[] { "ZW", "zwolnienie lekarskie" });
			tb_nb.Rows.Add(new object[] { "WS", "wyjazd służbowy" });
			tb_nb.Rows.Add(new object[] { "IN", "inne przyczyny" });
			cb_pow.DataSource = tb_nb;
			cb_pow.DisplayMember = "opis";
			cb_pow.ValueMember = "kod";
			// This must come after DataSource and ValueMember are set; before that there are no
			// items for UR to match.
			cb_pow.SelectedValue = "UR";
			
			// Both date ranges start and end today, and the hour range defaults to 08:00-16:00.
			tb_od.Text = DateTime.Now.ToShortDateString();
			tb_do.Text = DateTime.Now.ToShortDateString();
			tb_od2.Text = DateTime.Now.ToShortDateString();
			tb_do2.Text = DateTime.Now.ToShortDateString();
			tb_god.Text = "08:00";
			tb_gdo.Text = "16:00";

			string l64 = rek_par1["logo"].ToString();
			
			// If the base64 text is invalid, the catch leaves this one-byte array in place. That
			// array passes the Length check but makes Image.FromStream fail, and that error is
			// also swallowed, so both picture boxes stay empty.
			byte[] bytes = { 32 };
			try
			{ 
				bytes = Convert.FromBase64String(l64);
			}
			catch { }
			akt_logo_bytes = bytes;
			akt_bytes = bytes;
			Image img = null;
			if (bytes != null && bytes.Length > 0)
			{
				try
				{ 
				img = Image.FromStream(new MemoryStream(bytes));
				int p_Width = pcb.Width;
				int p_Height = pcb.Height;
				// The same decoded image is scaled separately to each picture box's current size.
				pcb.Image = cv_proc.ScaleImage(img, p_Width, p_Height);
				
				p_Width = pcf.Width;
				p_Height = pcf.Height;
				pcf.Image = cv_proc.ScaleImage(img, p_Width, p_Height);
				}
				catch { }
			}
			// The grid set-up below looks up columns such as imie, nazwisko and time_in by name.
			// Those come from tp.* and from the two subqueries in fill_prac.
			tb_prac = fill_prac();
			
			grid1.Dock = DockStyle.Fill;
			grid1.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
			// RowTemplate height only affects rows created later, so it is set before the table is
			// bound.
			grid1.RowTemplate.Height = 18; //wysokość wiersza
			grid1.AllowUserToAddRows = false;
			grid1.ReadOnly = true;
			grid1.RowHeadersVisible = false;
			grid1.AllowUserToResizeRows = false;
			
			// Columns are made once from tb_prac's columns (bound by name, not auto-generated:
			// Mono drops auto-generated columns when the grid's handle is created), so the
			// columns stay fixed; everything is hidden and only the names listed below are shown
			// again.
			grid1.AutoGenerateColumns = false;
			cv_proc.kolumny(grid1, tb_prac);
			grid1.DataSource = tb_prac;
			// Hiding every column first keeps any column not listed below, such as lista, out of
			// view.
			for (var i = 0; i < grid1.ColumnCount; i++)
			{
				grid1.Columns[i].Visible = false;
			}
			
			// DisplayIndex counts hidden columns as well, which is why the values skip between
			// visible ones, for example from 4 to 6 and from 24 to 30.
			grid1.Columns["kod"].DisplayIndex = 0;
			grid1.Columns["kod"].HeaderText = "Kod";
			grid1.Columns["kod"].Width = 45;
			grid1.Columns["kod"].Visible = true;
			grid1.Columns["kod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			
			grid1.Columns["imie"].DisplayIndex = 1;
			grid1.Columns["imie"].HeaderText = "Imię";
			grid1.Columns["imie"].Width = 100;
			grid1.Columns["imie"].Visible = true;
			
			grid1.Columns["nazwisko"].DisplayIndex = 2;
			grid1.Columns["nazwisko"].HeaderText = "Nazwisko";
			grid1.Columns["nazwisko"].Width = 200;
			grid1.Columns["nazwisko"].Visible = true;
			
			grid1.Columns["status"].DisplayIndex = 3;
			grid1.Columns["status"].HeaderText = "St.";
			grid1.Columns["status"].Width = 30;
			grid1.Columns["status"].Visible = true;
			
			grid1.Columns["admin"].DisplayIndex = 4;
			grid1.Columns["admin"].HeaderText = "Admin";
			grid1.Columns["admin"].Width = 60;
			grid1.Columns["admin"].Visible = true;
			
			grid1.Columns["nadzor"].DisplayIndex = 6;
			grid1.Columns["nadzor"].HeaderText = "Nadzor";
			grid1.Columns["nadzor"].Width = 60;
			grid1.Columns["nadzor"].Visible = true;
			
			grid1.Columns["lekarz"].DisplayIndex = 9;
			grid1.Columns["lekarz"].HeaderText = "Lekarz";
			grid1.Columns["lekarz"].Width = 60;
			grid1.Columns["lekarz"].Visible = true;
			
			grid1.Columns["pielegniarka"].DisplayIndex = 10;
			grid1.Columns["pielegniarka"].HeaderText = "Pielęgn.";
			grid1.Columns["pielegniarka"].Width = 60;
			grid1.Columns["pielegniarka"].Visible = true;
			
			grid1.Columns["grafik"].DisplayIndex = 11;
			grid1.Columns["grafik"].HeaderText = "Grf";
			grid1.Columns["grafik"].Width = 20;
			grid1.Columns["grafik"].Visible = true;
			grid1.Columns["grafik"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			grid1.Columns["graf_czas"].DisplayIndex = 12;
			grid1.Columns["graf_czas"].HeaderText = "Czas";
			grid1.Columns["graf_czas"].Width = 30;
			grid1.Columns["graf_czas"].Visible = true;
			grid1.Columns["graf_czas"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			grid1.Columns["kasjer"].DisplayIndex = 13;
			grid1.Columns["kasjer"].HeaderText = "Kasjer";
			grid1.Columns["kasjer"].Width = 60;
			grid1.Columns["kasjer"].Visible = true;
			
			grid1.Columns["ksiegowy"].DisplayIndex = 14;
			grid1.Columns["ksiegowy"].HeaderText = "Księgowy";
			grid1.Columns["ksiegowy"].Width = 60;
			grid1.Columns["ksiegowy"].Visible = true;
			
			grid1.Columns["recepcja"].DisplayIndex = 15;
			grid1.Columns["recepcja"].HeaderText = "Recepcja";
			grid1.Columns["recepcja"].Width = 60;
			grid1.Columns["recepcja"].Visible = true;
			
			grid1.Columns["telefon"].DisplayIndex = 16;
			grid1.Columns["telefon"].HeaderText = "Telefon";
			grid1.Columns["telefon"].Width = 100;
			grid1.Columns["telefon"].Visible = true;
			
			grid1.Columns["komorka"].DisplayIndex = 17;
			grid1.Columns["komorka"].HeaderText = "Komórka";
			grid1.Columns["komorka"].Width = 100;
			grid1.Columns["komorka"].Visible = true;

			grid1.Columns["smart_perm"].DisplayIndex = 18;
			grid1.Columns["smart_perm"].HeaderText = "Zg.";
			grid1.Columns["smart_perm"].Width = 30;
			grid1.Columns["smart_perm"].Visible = true;

			grid1.Columns["email"].DisplayIndex = 19;
			grid1.Columns["email"].HeaderText = "Email";
			grid1.Columns["email"].Width = 200;
			grid1.Columns["email"].Visible = true;
			
			grid1.Columns["kasy"].DisplayIndex = 20;
			grid1.Columns["kasy"].HeaderText = "Kasy";
			grid1.Columns["kasy"].Width = 100;
			grid1.Columns["kasy"].Visible = true;

			grid1.Columns["specjalnosc"].DisplayIndex = 21;
			grid1.Columns["specjalnosc"].HeaderText = "Specjalność";
			grid1.Columns["specjalnosc"].Width = 100;
			grid1.Columns["specjalnosc"].Visible = true;
			
			grid1.Columns["uprawnienia"].DisplayIndex = 22;
			grid1.Columns["uprawnienia"].HeaderText = "Uprawnienia";
			grid1.Columns["uprawnienia"].Width = 80;
			grid1.Columns["uprawnienia"].Visible = true;
			
			grid1.Columns["kod_us"].DisplayIndex = 23;
			grid1.Columns["kod_us"].HeaderText = "Kod_US";
			grid1.Columns["kod_us"].Width = 60;
			grid1.Columns["kod_us"].Visible = true;
			grid1.Columns["kod_us"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			
			grid1.Columns["kod_nfz"].DisplayIndex = 24;
			grid1.Columns["kod_nfz"].HeaderText = "Kod_NFZ";
			grid1.Columns["kod_nfz"].Width = 60;
			grid1.Columns["kod_nfz"].Visible = true;
			grid1.Columns["kod_nfz"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			
			grid1.Columns["login"].DisplayIndex = 30;
			grid1.Columns["login"].HeaderText = "Login";
			grid1.Columns["login"].Width = 70;
			grid1.Columns["login"].Visible = true;
			
			grid1.Columns["uwagi"].DisplayIndex = 31;
			grid1.Columns["uwagi"].HeaderText = "Uwagi";
			grid1.Columns["uwagi"].Width = 200;
			grid1.Columns["uwagi"].Visible = true;
			
			grid1.Columns["cv_pra_id"].DisplayIndex = 32;
			grid1.Columns["cv_pra_id"].HeaderText = "Id.";
			grid1.Columns["cv_pra_id"].Width = 45;
			grid1.Columns["cv_pra_id"].Visible = true;
			grid1.Columns["cv_pra_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			grid1.Columns["ksef_token"].DisplayIndex = 33;
			grid1.Columns["ksef_token"].HeaderText = "KSeF token";
			grid1.Columns["ksef_token"].Width = 100;
			grid1.Columns["ksef_token"].Visible = true;

			grid1.Columns["time_rej"].DisplayIndex = 35;
			grid1.Columns["time_rej"].HeaderText = "Time rej.";
			grid1.Columns["time_rej"].Width = 100;
			grid1.Columns["time_rej"].Visible = true;
			
			grid1.Columns["time_upd"].DisplayIndex = 36;
			grid1.Columns["time_upd"].HeaderText = "Time upd.";
			grid1.Columns["time_upd"].Width = 100;
			grid1.Columns["time_upd"].Visible = true;

			grid1.Columns["data_ur"].DisplayIndex = 37;
			grid1.Columns["data_ur"].HeaderText = "Data ur.";
			grid1.Columns["data_ur"].Width = 70;
			grid1.Columns["data_ur"].Visible = true;

			grid1.Columns["folder"].DisplayIndex = 38;
			grid1.Columns["folder"].HeaderText = "Folder użytkownika";
			grid1.Columns["folder"].Width = 200;
			grid1.Columns["folder"].Visible = true;
			
			// People with no CV_PRA_LOG rows show 1899-12-31 here, from the IFNULL fallback in
			// fill_prac.
			grid1.Columns["time_in"].DisplayIndex = 39;
			grid1.Columns["time_in"].HeaderText = "Ost.wejście";
			grid1.Columns["time_in"].Width = 120;
			grid1.Columns["time_in"].Visible = true;
			
			grid1.Columns["time_out"].DisplayIndex = 40;
			grid1.Columns["time_out"].HeaderText = "Ost.wyjście";
			grid1.Columns["time_out"].Width = 120;
			grid1.Columns["time_out"].Visible = true;
		}

		/// <summary>
		/// Loads the people together with their newest log times and returns one row per kod. If
		/// the connection cannot open, the error is swallowed and the result has no rows and only
		/// the two columns declared here.
		/// </summary>
		private DataTable fill_prac()
		{
			DataTable prac = new DataTable();
			// kod is declared before Fill, so the filled column stays int and Field<int>("kod") in
			// the grouping below can read it.
			prac.Columns.Add("kod", typeof(int));
			prac.Columns.Add("lista", typeof(List<zlec_dni>));
			MySqlConnection cn = new MySqlConnection(cs);
			try { cn.Open(); } catch { }
			if (cn.State == ConnectionState.Open)
			{
				string sq1 = "SELECT tp.*, ";
				// Each subquery sorts independently for this kod, so time_in and time_out can come
				// from different log rows. People without any log rows get 1899-12-31 in both
				// columns.
				sq1 += "IFNULL((SELECT tl.time_in FROM CV_PRA_LOG tl WHERE tl.kod=tp.kod ORDER BY tl.time_in DESC LIMIT 1),'1899-12-31') AS time_in, ";
				sq1 += "IFNULL((SELECT tl.time_out FROM CV_PRA_LOG tl WHERE tl.kod=tp.kod ORDER BY tl.time_out DESC LIMIT 1),'1899-12-31') AS time_out ";
				sq1 += "FROM CV_PRA tp ";
				// For any system other than CMV, kod 0 and archived rows are left out. Rows whose
				// archiw is NULL are dropped as well, because NULL<>'T' is not true in SQL. CMV
				// lists kod 0 and archived people too.
				if (system != "CMV")
				{
					sq1 += "WHERE tp.kod>0 AND archiw<>'T' ";
				}
				else
				{
					sq1 += "WHERE tp.kod>=0 ";
				}
				sq1 += "ORDER BY tp.nazwisko";
				MySqlDataAdapter job1 = new MySqlDataAdapter(sq1, cn);
				job1.Fill(prac);
			}
			// Close and Dispose run whether or not Open succeeded.
			cn.Close();
			cn.Dispose();
			// usunięcie duplikatów: dla każdego kodu zostaje pierwszy wiersz
			var last_list = from row in prac.AsEnumerable()
							group row by row.Field<int>("kod") into grp
							select grp.First();
			// CopyToDataTable throws on an empty sequence, so when there are no rows an empty
			// table with the same columns is returned instead.
			return last_list.Any() ? last_list.CopyToDataTable() : prac.Clone();
		}

		private void bt_end_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void form_prc_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 27 is the Escape character. Because KeyPreview is on, this closes the form even when
			// a child control has focus.
			if (e.KeyChar == (char)27) Close();
		}

		private void ch_admin_CheckedChanged(object sender, EventArgs e)
		{
			// Checking ch_admin unticks and disables the five role boxes. Unchecking it only
			// enables them again; earlier ticks are not restored.
			CheckBox[] checkboxy = { ch_lek, ch_nad, ch_rec, ch_k, ch_g };
			foreach (var ch in checkboxy)
			{
				if (ch_admin.Checked) ch.Checked = false;
				ch.Enabled = !ch_admin.Checked;
			}
		}
	}
	
}

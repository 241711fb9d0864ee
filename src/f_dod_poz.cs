/*
 * Lets the user pick one service from a searchable grid and returns it through Tag as a CV_usluga.
 * Every row of CV_USLUGI, joined to its category name, is loaded once into tbu. Each change to the
 * search text then filters that in-memory table without querying again. RowEnter keeps rw on the
 * highlighted row. The button or a double-click copies rw's cells into a new CV_usluga and closes
 * the form, and Escape on an empty search closes it with an empty CV_usluga.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL {
    public class f_dod_poz : Form {
        #region Zmienne

        private MySqlConnection sc;
        private DataGridViewRow rw;
        private IContainer components;
        private DataGridView grid1;
        private TextBox tb_seek;
        private Button bt_dod;
        DataTable tbu = new DataTable();
        #endregion

        public f_dod_poz(MySqlConnection scc) {
            sc = scc;
            InitializeComponent();
            // Any close without a choice returns this empty CV_usluga. InitializeComponent must
            // run before init, which configures grid1.
            this.Tag = new CV_usluga();

            init();
        }

        // wyszukiwarka usług

        private void init() {
            String sser = "SELECT tu.*, tk.nazwa FROM ";
            sser += "CV_USLUGI tu ";
            sser += "LEFT JOIN CV_KAT tk ON tk.kategoria=tu.kategoria ";
            sser += "ORDER BY tu.kategoria ";

            // fg records whether this method opened the connection, so a connection that was
            // already open stays open afterwards.
            bool fg = false;

            if (sc.State != ConnectionState.Open) {
                fg = true;
                // A failed open is swallowed. tbu then stays empty, the grid shows no rows and the
                // column setup below is skipped.
                try { sc.Open(); } catch { }
            }
            tbu = new DataTable();

            if (sc.State == ConnectionState.Open) {

                MySqlDataAdapter a = new MySqlDataAdapter(sser, sc);
                a.Fill(tbu);
            }
            if (fg) sc.Close();

            grid1.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            grid1.RowTemplate.Height = 18;
            grid1.AllowUserToAddRows = false;
            grid1.ReadOnly = true;
            grid1.RowHeadersVisible = false;
            grid1.AllowUserToResizeRows = false;
            // Columns are made once from the query result, then generation stays off so that
            // rebinding to filtered views keeps these column settings.
            cv_proc.kolumny(grid1, tbu);
            grid1.DataSource = tbu;
            grid1.AutoGenerateColumns = false;

            // Every column is hidden first, so any column not listed below, such as grupa, stays
            // invisible even though the confirm handlers read it.
            for (int i = 0; i < grid1.ColumnCount; i++) {
                grid1.Columns[i].Visible = false;
            }

            if (tbu.Rows.Count > 0) {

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
                grid1.Columns["cena"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                grid1.Columns["waluta"].DisplayIndex = 6;
                grid1.Columns["waluta"].HeaderText = "Wal.";
                grid1.Columns["waluta"].Width = 40;
                grid1.Columns["waluta"].Visible = true;

                grid1.Columns["vat"].DisplayIndex = 7;
                grid1.Columns["vat"].HeaderText = "VAT%";
                grid1.Columns["vat"].Width = 40;
                grid1.Columns["vat"].Visible = true;
                grid1.Columns["vat"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Format "00" pads the rate to two digits, so 8 shows as "08" and 23 as "23".
                grid1.Columns["vat"].DefaultCellStyle.Format = "00";

                grid1.Columns["uwagi"].DisplayIndex = 8;
                grid1.Columns["uwagi"].HeaderText = "Uwagi";
                grid1.Columns["uwagi"].Width = 400;
                grid1.Columns["uwagi"].Visible = true;
            }
        }

        private void f_dod_poz_KeyPress(object sender, KeyPressEventArgs e) {
            // Only the length of s1 matters here. The first Escape with search text clears the
            // text, which refilters through tb_seek_TextChanged. A second Escape on the empty box
            // closes the form with an empty CV_usluga.
            String s1 = tb_seek.Text.Replace("'", "`").Replace("\\", "/");
            if (e.KeyChar == 27) {
                if (s1.Length > 0) {
                    tb_seek.Text = "";
                } else {
                    this.Tag = new CV_usluga();

                    Close();
                }
            }
        }

        private void tb_seek_TextChanged(object sender, EventArgs e) {

            // Apostrophes become backticks and backslashes become slashes before cv_proc.like_esc
            // runs. The same pattern is then matched against kod, opis, kategoria and nazwa,
            // joined by OR, so typing "ab" gives "kod LIKE '%ab%' OR opis LIKE '%ab%' ...".
            String p1 = cv_proc.like_esc(tb_seek.Text.Replace("'", "`").Replace("\\", "/"));
            String sqr = "kod LIKE '%" + p1 + "%' ";

            sqr += "OR opis LIKE '%" + p1 + "%' ";
            sqr += "OR kategoria LIKE '%" + p1 + "%' ";
            sqr += "OR nazwa LIKE '%" + p1 + "%' ";

            if (tbu != null && tbu.Rows.Count > 0) {

                // Select always runs on the full tbu, so each keystroke filters from scratch and
                // does not narrow the previous result.
                DataRow[] wiersze = tbu.Select(sqr);
                // CopyToDataTable throws on an empty array, so when nothing matches the grid is
                // bound to an empty clone with the same columns.
                DataView dv = (wiersze.Length > 0 ? wiersze.CopyToDataTable() : tbu.Clone()).DefaultView;
                grid1.DataSource = dv;
                // The previous rw belonged to the old source, so it is replaced by the new view's
                // current row.
                rw = grid1.CurrentRow; // wiersz nowego widoku (null, gdy pusty)
            }
        }

        private void bt_dod_Click(object sender, EventArgs e) {
            // rw is set by RowEnter or by the last filter. Without it a message is shown and the
            // dialog stays open. cena and vat are converted with Convert.ToDecimal, and the other
            // cells with ToString.
            if (rw != null) {

                CV_usluga um = new CV_usluga(); // ma dodać usługę

                um.kod = rw.Cells["kod"].Value.ToString();
                um.opis = rw.Cells["opis"].Value.ToString();
                um.kategoria = rw.Cells["kategoria"].Value.ToString();
                um.grupa = rw.Cells["grupa"].Value.ToString();
                um.waluta = rw.Cells["waluta"].Value.ToString();
                um.cena = Convert.ToDecimal(rw.Cells["cena"].Value);
                um.vat = Convert.ToDecimal(rw.Cells["vat"].Value);

                this.Tag = um; // zwróć do zlecenia 

                Close();
                return;
            } else {
                MessageBox.Show("Nic nie wybrałeś...", "Nic z tego...",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void grid1_DoubleClick(object sender, EventArgs e) {
            // Works like bt_dod_Click. DoubleClick fires on any part of the grid, so the row used
            // is whichever one rw last held.
            if (rw != null) {

                CV_usluga um = new CV_usluga(); // ma dodać usługę

                um.kod = rw.Cells["kod"].Value.ToString();
                um.opis = rw.Cells["opis"].Value.ToString();
                um.kategoria = rw.Cells["kategoria"].Value.ToString();
                um.grupa = rw.Cells["grupa"].Value.ToString();
                um.waluta = rw.Cells["waluta"].Value.ToString();
                um.cena = Convert.ToDecimal(rw.Cells["cena"].Value);
                um.vat = Convert.ToDecimal(rw.Cells["vat"].Value);

                this.Tag = um; // zwróć do zlecenia 

                Close();
                return;
            } else {
                MessageBox.Show("Nic nie wybrałeś...", "Nic z tego...",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void grid1_RowEnter(object sender, DataGridViewCellEventArgs e) {
            int ri = e.RowIndex;

            // A RowIndex below zero clears rw; otherwise rw follows the row just entered, which
            // both confirm handlers read.
            rw = null;
            if (ri >= 0) rw = grid1.Rows[ri];
        }

        #region Class Members

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.tb_seek = new System.Windows.Forms.TextBox();
            this.bt_dod = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid1.Location = new System.Drawing.Point(4, 29);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(576, 302);
            this.grid1.TabIndex = 2;
            this.grid1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_RowEnter);
            this.grid1.DoubleClick += new System.EventHandler(this.grid1_DoubleClick);
            // 
            // tb_seek
            // 
            this.tb_seek.Location = new System.Drawing.Point(4, 5);
            this.tb_seek.Name = "tb_seek";
            this.tb_seek.Size = new System.Drawing.Size(576, 20);
            this.tb_seek.TabIndex = 3;
            this.tb_seek.TextChanged += new System.EventHandler(this.tb_seek_TextChanged);
            // 
            // bt_dod
            // 
            this.bt_dod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_dod.BackColor = System.Drawing.Color.White;
            this.bt_dod.CausesValidation = false;
            this.bt_dod.Location = new System.Drawing.Point(401, 335);
            this.bt_dod.Name = "bt_dod";
            this.bt_dod.Size = new System.Drawing.Size(179, 23);
            this.bt_dod.TabIndex = 117;
            this.bt_dod.Text = "Zatwierdź wybór - do zlecenia";
            this.bt_dod.UseVisualStyleBackColor = false;
            this.bt_dod.Click += new System.EventHandler(this.bt_dod_Click);
            // 
            // f_dod_poz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.bt_dod);
            this.Controls.Add(this.tb_seek);
            this.Controls.Add(this.grid1);
            this.KeyPreview = true;
            this.Name = "f_dod_poz";
            this.Text = "Wybierz czynność";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.f_dod_poz_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }  
        #endregion
    }
}

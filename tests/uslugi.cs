/*
 * Drives the service catalogue window, form_usl, which is opened from the main form after logging
 * in as 0000. Helpers fetch a named field and call a named handler. The tests create a category
 * and services, then check the database rows and the grid contents. They also check the gross
 * price that is derived from the net price and the VAT rate.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    public class uslugi
    {
        /// <summary>Logowanie 0000 i katalog usług z przycisku okna głównego.</summary>
        static Form katalog(Form_KLINIKA f)
        {
            Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
            program.wywolaj(f, "bt_usl_Click", f, EventArgs.Empty);
            // The catalogue is looked up among the open forms because the click does not return
            // it, and First throws if the click opened none.
            return Application.OpenForms.Cast<Form>().First(x => x is form_usl);
        }

        [Fact]
        public void nowa_kategoria_i_nowa_usluga_zapisane_z_katalogu_uslug()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_usl", true))
            {
                Form usl = katalog(f);
                // Registered before the click so it runs once form_kat appears: it starts a new
                // entry, fills the code and name, saves and closes the window.
                ok.gdy("form_kat", k =>
                {
                    program.wywolaj(k, "lb_new_LinkClicked", k, null);
                    program.pole<TextBox>(k, "tb_kat").Text = "LAS";
                    program.pole<TextBox>(k, "tb_naz").Text = "Laser";
                    program.wywolaj(k, "lb_save_LinkClicked", k, null);
                    k.Close();
                });
                program.wywolaj(usl, "bt_kat_Click", usl, EventArgs.Empty);
                // The category window saves straight to CV_KAT, checked here by its code LAS.
                Assert.Equal("Laser", program.sql1("t_usl", "SELECT nazwa FROM CV_KAT WHERE kategoria='LAS'"));

                program.wywolaj(usl, "lb_new_LinkClicked", usl, null);
                program.pole<TextBox>(usl, "tb_kod").Text = "L01";
                program.pole<RichTextBox>(usl, "rt_opis").Text = "Zabieg laserowy";
                program.pole<TextBox>(usl, "tb_netto").Text = "100.00";
                // Typing the net price recomputes the gross price with the default rate: 100.00
                // gives 123.00, so that rate is 23%.
                Assert.Equal("123.00", program.pole<TextBox>(usl, "tb_brutto").Text);
                program.wywolaj(usl, "lb_save_LinkClicked", usl, null);
                Assert.Contains("Zmiany zostały zapisane...", ok.komunikaty);
                // The price column is read back as a decimal, so the comparison uses 100m, and the
                // stored price is the net one.
                Assert.Equal(100m, program.sql1("t_usl", "SELECT cena FROM CV_USLUGI WHERE kod='L01'"));
                usl.Close();
            }
        }

        [Fact]
        public void dwie_uslugi_zapisane_po_kolei_sa_na_liscie_raz()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_usl", true))
            {
                Form usl = katalog(f);
                DataGridView g = program.pole<DataGridView>(usl, "grid1");
                foreach (string kod in new[] { "U01", "U02" })
                {
                    program.wywolaj(usl, "lb_new_LinkClicked", usl, null);
                    program.pole<TextBox>(usl, "tb_kod").Text = kod;
                    program.wywolaj(usl, "lb_save_LinkClicked", usl, null);
                    // After each save the new code must appear exactly once in grid1, so reloading
                    // the list after a save must not add the saved row twice.
                    Assert.Single(g.Rows.Cast<DataGridViewRow>(), r => r.Cells["kod"].Value.ToString() == kod);
                    // The save link is disabled again once the save has gone through.
                    Assert.False(program.pole<LinkLabel>(usl, "lb_save").Enabled);
                }
                usl.Close();
            }
        }

        [Fact]
        public void brutto_liczone_ze_stawki_wybranej_i_ze_stawki_wiersza_listy()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_usl", true))
            {
                // Two services with the same net price of 100 and rates of 23 and 8 are inserted
                // directly, so only the rate differs between them.
                program.sql("t_usl", "INSERT INTO CV_USLUGI (kod, opis, cena, vat) VALUES ('V23', 'a', 100, 23), ('V08', 'b', 100, 8)");
                Form usl = katalog(f);
                DataGridView g = program.pole<DataGridView>(usl, "grid1");
                TextBox brutto = program.pole<TextBox>(usl, "tb_brutto");
                foreach (string kod in new[] { "V23", "V08" })
                    g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["kod"].Value.ToString() == kod).Cells["kod"];
                Assert.Equal("108.00", brutto.Text);

                program.wywolaj(usl, "lb_new_LinkClicked", usl, null);
                program.pole<TextBox>(usl, "tb_netto").Text = "2500.00";
                // With a new entry and cb_vat set to -1, gross equals net, so 2500.00 stays
                // 2500.00.
                program.pole<ComboBox>(usl, "cb_vat").SelectedValue = -1;
                Assert.Equal("2500.00", brutto.Text);
                usl.Close();
            }
        }
    }
}

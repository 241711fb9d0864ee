/*
 * Checks that choosing Pomoc from the second top-level menu opens a window titled "Help"
 * containing one WebBrowser control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALTAREL.Tests
{
    public class menu
    {
        [Fact]
        public void pomoc_otwiera_okno_pomocy()
        {
            using (okna ok = new okna())
            using (Form_KLINIKA f = program.start("t_start"))
            {
                Assert.Equal("USER", program.zaloguj(f, "0000", "0000"));
                // The menu is chosen by position, while the item inside it is matched by its text.
                MenuItem opcje = f.Menu.MenuItems[1];
                opcje.MenuItems.Cast<MenuItem>().First(m => m.Text == "Pomoc").PerformClick();
                Form pomoc = Application.OpenForms.Cast<Form>().First(x => x.Text == "Help");
                Assert.Single(pomoc.Controls.OfType<WebBrowser>());
                pomoc.Close();
            }
        }
    }
}

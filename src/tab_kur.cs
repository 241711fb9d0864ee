using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    public class tab_kur : Form
    {
        public tab_kur(string cs, string tryb)
        {
            this.Tag = "0";
        }
    }
}

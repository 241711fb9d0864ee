using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    public class f_server : Form
    {
        public f_server(DataTable tab_par, string plk_par, string cs, string state)
        {
            this.Tag = "0";
        }
    }
}

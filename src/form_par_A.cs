using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    public class form_par_A : Form
    {
        public form_par_A(DataTable tab_par, DataRow p_set, string plk_par, string cs, string state, CV_user aku)
        {
            this.Tag = "0";
        }
    }
}

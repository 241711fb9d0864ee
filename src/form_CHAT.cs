using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    public class form_CHAT : Form
    {
        public form_CHAT(string system, string cs, string cs_dod, DataRow rkp, CV_user aku)
        {
            this.Tag = "0";
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    public class form_SMS : Form
    {
        public form_SMS(string cs, DataRow rkp)
        {
            this.Tag = "0";
        }
    }
}

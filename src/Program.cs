using System;
using System.Windows.Forms;

namespace TALTAREL
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form_KLINIKA());
        }
    }
}

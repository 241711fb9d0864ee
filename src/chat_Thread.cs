/*
 * Builds a chat form from the values given to the constructor and shows it without blocking.
 * StartUiThread must run on the thread that is meant to own the window, and any exception thrown
 * by Show is swallowed so the caller never sees it.
 */
using System.Data;

namespace TALTAREL
{
    /// <summary>
    /// Klasa otwierająca komunikator w wątku programu (pod Mono okna w drugim wątku UI zawieszają X11)
    /// </summary>
    public class chat_Thread
    {
        private System.Windows.Forms.Form fchat;
        private DataRow rek_par1;
        private CV_user akt_user;

        private string system = "";
        private string cs = "";
        private string cs_dod = "";

        public chat_Thread(string sys, string css, string css2, DataRow rkp, CV_user aku)
        {
            system = sys;
            cs = css;
            cs_dod = css2;
            rek_par1 = rkp;
            akt_user = aku;
        }

        public void StartUiThread()
        {
            fchat = new form_CHAT(system, cs, cs_dod, rek_par1, akt_user);
            // With Manual start position the form opens at whatever Location it already holds
            // instead of being placed by the system.
            fchat.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

            try
            {
                fchat.Show();
            }
            catch { };
        }
    }
}

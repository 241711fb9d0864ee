/*
 * Plain data for one chat message: ids, sender and recipient codes and names, times, source, group
 * and text, plus a thread reference and new/delete flags; times default to DateTime.MinValue.
 */
using System;
 
namespace TALTAREL
{
    public class one_chat
    {
        public int zlecenie;
        public int ext_op;

        public int chat_id;
        public int base_id;
        public int rec_id;
        public int nadawca;
        public int adresat;
        public bool is_new;
        public System.DateTime time_rej = DateTime.MinValue;
        public System.DateTime time_rec = DateTime.MinValue;
        public string zrodlo = "";
        public string nadawca_nazwa = "";
        public string grupa = "";
        public string adresat_nazwa = "";
        public string tresc = "";

        public System.Threading.Thread chat_thr;
        public bool to_del;
    }
}

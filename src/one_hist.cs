/*
 * Plain data holder with two integers, three strings, two DateTime fields that start at
 * DateTime.MinValue and two name strings; it has no behaviour.
 */
using MySql.Data.MySqlClient;
using System;
using System.Windows.Forms;

namespace TALTAREL {
    internal class one_hist {
        public int zlecenie;
        public int prac_rej;
        public String status = "";
        public DateTime data_start = DateTime.MinValue;
        public String opis = "";
        public DateTime time_rej = DateTime.MinValue;
        public String imie = "";
        public String nazwisko = "";
    }
}

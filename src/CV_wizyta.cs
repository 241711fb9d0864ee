/*
 * Holds one visit as public fields read and written by form_wizyta: patient, employee kod and
 * names, stanowisko, start, description, length czas, registration time and user, and the typ,
 * rodzaj and telewizyta letters; a new instance gets its own CV_pacjent, and all three DateTime
 * fields start on the same fixed day.
 */
using System;

namespace TALTAREL
{
    public class CV_wizyta
    {
        public string guid = "";
        public long graf_id = 0;
        public CV_pacjent pacjent = null;
        public int pracownik = 0;
        public string pr_imie = "";
        public string pr_nazwisko = "";
        public int stanowisko = 0;
        public DateTime data_od = new DateTime(1410, 7, 15);
        public DateTime data_do = new DateTime(1410, 7, 15);
        public string opis = "";
        public int czas = 0;
        public DateTime time_rej = new DateTime(1410, 7, 15);
        public int prac_rej = 0;
        public string typ = "";
        public string rodzaj = "";
        public string telewizyta = "";

        public CV_wizyta()
        {
            pacjent = new CV_pacjent();
        }
    }
}

using System;

namespace TALTAREL
{
    public static partial class cv_proc
    {
        // dokumenty: zapis pliku i skanowanie
        public static long get_plik(string plik, opis_pliku op, string ext, string cs, CV_user aku) { return 0; }
        public static opis_pliku skanuj(string folder, opis_pliku op, string cs, CV_user aku) { return op; }
    }
}

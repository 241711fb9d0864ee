using System;

namespace TALTAREL
{
    public static partial class cv_proc
    {
        // połączenia zewnętrzne: internet, czas sieciowy, FTP
        public static bool check_internet() { return false; }
        public static DateTime GetNistTime3() { throw new Exception("brak"); }
        public static bool FTP_UploadFile(string server, string user, string pass, string folder, string remote, string local) { return false; }
    }
}

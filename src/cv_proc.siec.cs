using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace TALTAREL
{
    public static partial class cv_proc
    {
        // połączenia zewnętrzne: internet, czas sieciowy, FTP

        /// <summary>
        /// Czy jest dostęp do internetu: szybkie połączenie TCP z adresem z ustawienia adres_internetu (host:port).
        /// </summary>
        public static bool check_internet()
        {
            try
            {
                string[] adr = ConfigurationManager.AppSettings["adres_internetu"].Split(':');
                using (TcpClient tc = new TcpClient())
                {
                    return tc.ConnectAsync(adr[0], Convert.ToInt32(adr[1])).Wait(2000) && tc.Connected;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Data i czas z serwera czasu (ustawienie adres_czasu, host:port) w protokole daytime jak NIST:
        /// "JJJJJ RR-MM-DD GG:MM:SS TT L H msADV UTC(NIST) *". Bez odpowiedzi - wyjątek.
        /// </summary>
        public static DateTime GetNistTime3()
        {
            string[] adr = ConfigurationManager.AppSettings["adres_czasu"].Split(':');
            string odp;
            using (TcpClient tc = new TcpClient())
            {
                if (!tc.ConnectAsync(adr[0], Convert.ToInt32(adr[1])).Wait(3000))
                    throw new Exception("Brak odpowiedzi serwera czasu");
                tc.ReceiveTimeout = 3000;
                using (StreamReader sr = new StreamReader(tc.GetStream(), Encoding.ASCII))
                    odp = sr.ReadToEnd().Trim();
            }
            string[] p = odp.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (p.Length < 3 || !odp.Contains("UTC(NIST)"))
                throw new Exception("Błędna odpowiedź serwera czasu: " + odp);
            DateTime utc = DateTime.ParseExact(p[1] + " " + p[2], "yy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// Wysyła plik lokalny na serwer FTP do folderu pod nazwą remote; błędy pomijane (false).
        /// </summary>
        public static bool FTP_UploadFile(string server, string user, string pass, string folder, string remote, string local)
        {
            try
            {
                string adr = server.StartsWith("ftp://") ? server : "ftp://" + server;
                adr = adr.TrimEnd('/') + "/" + (folder.Trim('/').Length > 0 ? folder.Trim('/') + "/" : "") + remote;
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create(adr);
                req.Method = WebRequestMethods.Ftp.UploadFile;
                req.Credentials = new NetworkCredential(user, pass);
                req.Timeout = 15000;
                byte[] dane = File.ReadAllBytes(local);
                req.ContentLength = dane.Length;
                using (Stream st = req.GetRequestStream()) st.Write(dane, 0, dane.Length);
                using (FtpWebResponse resp = (FtpWebResponse)req.GetResponse()) { }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

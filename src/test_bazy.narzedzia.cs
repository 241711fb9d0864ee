using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace TALTAREL
{
    partial class test_bazy
    {
        /// <summary>
        /// Szyfrowanie 3DES (ECB), wynik w Base64; ten sam tekst i klucz dają zawsze ten sam wynik.
        /// </summary>
        public static string Encrypt(string tekst, bool useHashing, string klucz)
        {
            byte[] dane = Encoding.UTF8.GetBytes(tekst ?? "");
            using (TripleDESCryptoServiceProvider tdes = szyfr(useHashing, klucz))
            {
                byte[] wynik = tdes.CreateEncryptor().TransformFinalBlock(dane, 0, dane.Length);
                return Convert.ToBase64String(wynik);
            }
        }

        /// <summary>
        /// Odwrotność Encrypt; tekst, którego nie da się odszyfrować, daje "".
        /// </summary>
        public static string Decrypt(string tekst, bool useHashing, string klucz)
        {
            try
            {
                byte[] dane = Convert.FromBase64String(tekst ?? "");
                using (TripleDESCryptoServiceProvider tdes = szyfr(useHashing, klucz))
                {
                    byte[] wynik = tdes.CreateDecryptor().TransformFinalBlock(dane, 0, dane.Length);
                    return Encoding.UTF8.GetString(wynik);
                }
            }
            catch
            {
                return "";
            }
        }

        private static TripleDESCryptoServiceProvider szyfr(bool useHashing, string klucz)
        {
            byte[] kl = Encoding.UTF8.GetBytes(klucz ?? "");
            if (useHashing)
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    kl = md5.ComputeHash(kl);
                }
            }
            else
            {
                Array.Resize(ref kl, 24);
            }
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = kl;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            return tdes;
        }

        /// <summary>
        /// Wartość pola pierwszego obiektu klasy WMI; "" gdy WMI nie odpowiada (np. pod Mono).
        /// </summary>
        public static string getManagementInfo(string klasa, string pole)
        {
            try
            {
                return wmi(klasa, pole);
            }
            catch
            {
                return "";
            }
        }

        // osobna metoda: brak System.Management wychodzi dopiero przy jej wywołaniu, w try powyżej
        private static string wmi(string klasa, string pole)
        {
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT " + pole + " FROM " + klasa))
            {
                foreach (ManagementObject mo in mos.Get())
                {
                    object w = mo[pole];
                    return w == null ? "" : w.ToString().Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Kolor tła formularza z parametrów ("R;G;B" w color_n); brak lub puste pole - bez zmian.
        /// </summary>
        public static void set_color(string sys, Form form, DataRow rkp, int n)
        {
            try
            {
                string kol = rkp["color_" + n.ToString()].ToString().Trim();
                if (kol.Length == 0) return;
                string[] k = kol.Split(';');
                form.BackColor = Color.FromArgb(Convert.ToInt32(k[0]), Convert.ToInt32(k[1]), Convert.ToInt32(k[2]));
            }
            catch { }
        }

        /// <summary>
        /// Pobiera z serwera licencji (adres w ustawieniu adres_licencji) sześć tekstów licencji:
        /// nazwa, nip, login, hasło, id, logo. Odmowa lub brak serwera: tekst "ERROR..." w [0].
        /// </summary>
        public static string[] seek_adres(string procId, string nip10, string pass, string progName)
        {
            string[] sek = new string[] { "", "", "", "", "", "" };
            string odp;
            try
            {
                string adres = ConfigurationManager.AppSettings["adres_licencji"];
                string dane = "id=" + Uri.EscapeDataString(procId ?? "") + "&nip=" + Uri.EscapeDataString(nip10 ?? "")
                    + "&pass=" + Uri.EscapeDataString(pass ?? "") + "&prog=" + Uri.EscapeDataString(progName ?? "");
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(adres);
                req.Method = "POST";
                req.Timeout = 15000;
                req.ContentType = "application/x-www-form-urlencoded";
                byte[] bb = Encoding.UTF8.GetBytes(dane);
                using (Stream st = req.GetRequestStream()) st.Write(bb, 0, bb.Length);
                using (WebResponse resp = req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                    odp = sr.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // odmowa z kodem błędu HTTP - treść odpowiedzi mówi dlaczego
                using (StreamReader sr = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    odp = sr.ReadToEnd();
                if (!odp.StartsWith("ERROR")) odp = "ERROR - " + odp;
            }
            catch (Exception ex)
            {
                odp = "ERROR - brak połączenia z serwerem licencji (" + ex.Message + ")";
            }
            string[] linie = odp.Replace("\r", "").Split('\n');
            if (!odp.StartsWith("ERROR") && linie.Length < 6) odp = "ERROR - niepełna odpowiedź serwera licencji";
            if (odp.StartsWith("ERROR"))
            {
                // tekst trafia do atrybutu w TALTAREL.EXE.CONFIG (form_name) - bez znaków XML
                sek[0] = linie[0].Replace("\"", "'").Replace("<", "(").Replace(">", ")").Replace("&", "+");
                return sek;
            }
            for (int i = 0; i < 6; i++) sek[i] = linie[i].Trim();
            return sek;
        }
    }
}

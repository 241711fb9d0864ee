using System;
using System.Data;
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
        public static string getManagementInfo(string klasa, string pole) { return ""; }
        public static void set_color(string sys, Form form, DataRow rkp, int n) { }
        public static string[] seek_adres(string procId, string nip10, string pass, string progName) { return new string[] { "ERROR", "", "", "", "", "" }; }
    }
}

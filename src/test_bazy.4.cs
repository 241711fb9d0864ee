using System;
using System.Data;
using System.Windows.Forms;

namespace TALTAREL
{
    partial class test_bazy
    {
        public static string Encrypt(string tekst, bool useHashing, string klucz) { return tekst; }
        public static string Decrypt(string tekst, bool useHashing, string klucz) { return tekst; }
        public static string getManagementInfo(string klasa, string pole) { return ""; }
        public static void set_color(string sys, Form form, DataRow rkp, int n) { }
        public static string[] seek_adres(string procId, string nip10, string pass, string progName) { return new string[] { "ERROR", "", "", "", "", "" }; }
    }
}

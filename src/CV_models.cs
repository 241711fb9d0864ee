/*
 * Holds row-shaped data classes for visits, orders, users, patients and services, plus small
 * holders for printer, exchange-rate, FTP, request, answer and invoice values, a symmetric text
 * cipher and a panel that draws its own border. The data classes carry no logic: an order nests a
 * visit and a patient, a visit nests a patient, and a file description nests a user. Each nested
 * object is created together with its parent, so it is not null until code replaces it. Encryption
 * keeps no state, and Encrypt and Decrypt must get the same Base64 key and IV, such as a pair made
 * by GenerateKeyIV.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Management;
using System.Resources;
using System.Security.Cryptography;
using System.Diagnostics.Tracing;
using System.Web;
using System.Net.Http;
using System.Net.Security;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using System.Security.Policy;
using System.Security.Principal;
using MySql.Data.MySqlClient;

using System.Security.Cryptography.X509Certificates;

namespace TALTAREL
{
    #region classes from table struct
    /// <summary>
    /// One visit row, with the source column code beside each field. DateTime fields that are never
    /// set stay DateTime.MinValue and int fields stay 0. String fields start as "", so callers can
    /// compare or concatenate them without null checks.
    /// </summary>
    public class CV_wizyta
    {
        public int graf_id;         //kom1010
        public int pracownik;       //kom1011
        public int stanowisko;      //kom1014             
        public DateTime data_od;    //kom1030         
        public DateTime data_do;    //kom1040
        public int czas;            //kom1050
        public string guid = "";    //kom1100
        public string pr_imie = "";     //z slownika pracownikow
        public string pr_nazwisko = ""; //z slownika pracownikow

        /// <summary>
        /// A patient object is created with every visit, so members such as pacjent.nazwisko can be
        /// read before any patient data is loaded.
        /// </summary>
        public CV_pacjent pacjent = new CV_pacjent();

        public string opis = "";    //kom1150
        public string status = "";  //kom1160
        public string zlec_status = "";//kom1160
        public string typ = "";     //kom1161
        public string rodzaj = "";  //kom1162

        public DateTime time_rej;   //kom1170         
        public int prac_rej;        //kom1180         
        public DateTime time_upd;   //kom1190         
        public int prac_upd;        //kom1200         
        public DateTime time_SMS;   //kom1210         
        public int prac_SMS;        //kom1220         
        public DateTime time_sks;   //kom1230         
        public int prac_sks;        //kom1240         
        public DateTime time_pot;   //kom1250         
        public int prac_pot;        //kom1260   


        public string telewizyta = ""; //kom1470
    }
    //--------------------------------------------------------------
    public class CV_zlecenie
    {
        /// <summary>
        /// One order row. The nested wizyta is a separate CV_wizyta instance, so its graf_id,
        /// pracownik and data_od are distinct from the order's own fields of the same names and are
        /// not synchronised by this class.
        /// </summary>
        public int zlecenie;        //zle1010
        public int graf_id;         //zle1030
        public int pracownik;       //zle1031
        public int stanowisko;      //zle1032
        public DateTime data_od;    //zle1040
        public DateTime data_do;    //zle1050
        public int czas;            //zle1060
        /// <summary>
        /// These four audit fields carry no column codes, unlike their counterparts in CV_wizyta.
        /// </summary>
        public DateTime time_rej;
        public int prac_rej;
        public DateTime time_upd;
        public int prac_upd;
        public DateTime time_sks;   //zle1160
        public int prac_sks;        //zle1170

        public string guid = "";    //zle1190
        public string pr_imie = "";     //z slownika pracownikow
        public string pr_nazwisko = ""; //z slownika pracownikow

        public CV_pacjent pacjent = new CV_pacjent();

        public CV_wizyta wizyta = new CV_wizyta();

        public string opis = "";    //zle1180
        public string status = "";  //zle1250

    }
    //-------------------------------------------------------------
    public class CV_user
    {
        /// <summary>
        /// One user row. The role fields admin through ksiegowy are strings rather than booleans,
        /// so any role check compares text values set by the code that fills them.
        /// </summary>
        public int id;             //usr1010
        public int kod;            //usr1015
        public string login = "";  //usr1020
        public string haslo = "";  //usr1030
        public string imie = "";   //usr1040
        public string nazwisko = "";//usr1050
        public string admin = "";        //usr1060
        public string recepcja = "";     //usr1070
        public string lekarz = "";       //usr1080
        public string pielegniarka = ""; //usr1090
        public string kasjer = "";       //usr1100
        public string ksiegowy = "";     //usr1101
        public string komorka = "";      //usr1110
        public string email = "";        //usr1120

        public long ticks;              //usr9999
        public int zlecenie;            //usr9998
    }

    //------------------------------------------------------------
    public class CV_pacjent
    {
        public long id;             //pac1010
        public int kod;             //pac1015        
        public string imie = "";    //pac1020
        public string nazwisko = "";//pac1030
        /// <summary>
        /// The birth date defaults to a fixed date, not DateTime.MinValue. A patient whose birth
        /// date was never loaded therefore still shows that date, and a missing value cannot be
        /// detected by comparing with MinValue.
        /// </summary>
        public DateTime data_ur = new DateTime(2023, 10, 15); //pac1040
        public string kod_poczt  = "";//pac1050
        public string miasto  = "";//pac1060	    
        public string adres  = "";//pac1070	    
        public string pesel  = "";//pac1080	    
        public string komorka  = "";//pac1090	    
        public string email  = "";//pac1100	    
        public string info  = "";//pac1110

        public string zgoda_A  = "";//pac1120	        
        public string zgoda_B  = "";//pac1130	        
        public string zgoda_C  = "";//pac1140	        
        public string zgoda_T  = "";//pac1150	        
        /// <summary>
        /// Field order does not follow the column codes: zgoda_U (pac1235) is declared further
        /// down, after the pac1240–pac1250 fields.
        /// </summary>
        public string zgoda_S  = "";//pac1160	        
        public string zgoda_E  = "";//pac1170        
        public string zgoda_P  = "";//pac1175
        public string zgoda_Z1  = "";//pac1177
        public string zgoda_Z2  = "";//pac1178

        /// <summary>
        /// The 2 and 3 suffixes hold second and third sets of name and contact fields, each mapped
        /// to its own column.
        /// </summary>
        public string imie2 = "";    //pac1180
        public string nazwisko2 = "";//pac1190

        public string imie3 = "";    //pac1200
        public string nazwisko3 = "";//pac1210

        public string pesel2  = "";//pac1220
        public string komorka2  = "";//pac1225
        public string email2  = "";//pac1230
        public string pesel3  = "";//pac1240
        public string komorka3  = "";//pac1245
        public string email3  = "";//pac1250

        public string zgoda_U  = "";//pac1235

        public string leki = "";//pac1260
        public string uczulenia = "";//pac1270
        public string inne = "";//pac1280
    }

    public class CV_usluga
    {
        /// <summary>
        /// Money is held as decimal, so prices and VAT keep exact decimal digits. A service built
        /// without data still carries waluta "PLN" and vat 23.
        /// </summary>
        public decimal cena = 0;//usl1040       
        public string kod = "";//usl1010
        public string opis = "";//usl1020
        public string kategoria = "";//usl1030
        public string grupa = "";//usl1040
        public string uwagi = "";//usl1100
        public string waluta = "PLN";//usl1110
        public decimal vat = 23;//usl1120

    }
    #endregion
    //---------------------------------------------------------------
    public static class Encryption
    {
        /// <summary>
        /// Uses Rijndael in CBC mode with PKCS7 padding, a 256-bit key and a 256-bit block. AES
        /// fixes the block at 128 bits, so the output can only be read back by a Rijndael decryptor
        /// that also uses a 256-bit block. The key and IV must each decode to 32 bytes. Malformed
        /// Base64 makes Convert.FromBase64String throw a FormatException, and a wrong byte length
        /// makes CreateEncryptor throw a CryptographicException.
        /// </summary>
        public static string Encrypt(string prm_text_to_encrypt, string prm_key, string prm_iv)
        {
            string sEncrypted = prm_text_to_encrypt;

            RijndaelManaged objrij = new RijndaelManaged();
            objrij.Padding = PaddingMode.PKCS7;
            objrij.Mode = CipherMode.CBC;

            objrij.KeySize = 256;
            objrij.BlockSize = 256;
            byte[] key = Convert.FromBase64String(prm_key);
            byte[] IV = Convert.FromBase64String(prm_iv);

            ICryptoTransform objtransform = objrij.CreateEncryptor(key, IV);
            MemoryStream objmemorystream = new MemoryStream();
            CryptoStream objcryptostream = new CryptoStream(objmemorystream, objtransform, CryptoStreamMode.Write);
            // Text is turned into UTF-8 bytes, so characters outside ASCII come back after a round
            // trip; Decrypt reads the bytes back with the same encoding.
            byte[] encrypted = Encoding.UTF8.GetBytes(sEncrypted);
            objcryptostream.Write(encrypted, 0, encrypted.Length);
            // FlushFinalBlock pads and writes the last block; without it the final block would
            // never reach the memory stream. For example, 10 UTF-8 bytes become one 32-byte block,
            // which encodes as 44 Base64 characters. An input of exactly 32 bytes yields 64 bytes,
            // because PKCS7 always adds padding.
            objcryptostream.FlushFinalBlock();

            return Convert.ToBase64String(objmemorystream.ToArray());
        }
        /// <summary>
        /// Mirrors Encrypt with the same mode, padding, key size and block size, so it only
        /// reverses Encrypt output made with the same key and IV. A wrong key or altered ciphertext
        /// usually fails the padding check and throws a CryptographicException.
        /// </summary>
        public static string Decrypt(string prm_text_to_decrypt, string prm_key, string prm_iv)
        {
            string sEncryptedString = prm_text_to_decrypt;

            RijndaelManaged objrij = new RijndaelManaged();
            objrij.Padding = PaddingMode.PKCS7;
            objrij.Mode = CipherMode.CBC;
            objrij.KeySize = 256;
            objrij.BlockSize = 256;
            byte[] key = Convert.FromBase64String(prm_key);
            byte[] IV = Convert.FromBase64String(prm_iv);

            ICryptoTransform objtransform = objrij.CreateDecryptor(key, IV);
            byte[] encrypted = Convert.FromBase64String(sEncryptedString);
            // The buffer is sized to the ciphertext because the plaintext left after padding is
            // removed is always shorter than it.
            byte[] fromEncrypt = new byte[encrypted.Length];

            MemoryStream objmemorystream = new MemoryStream(encrypted);
            CryptoStream objcryptostream = new CryptoStream(objmemorystream, objtransform, CryptoStreamMode.Read);
            int total = 0;
            int read;
            // CryptoStream.Read may return fewer bytes than requested, so the loop keeps reading
            // until it returns 0. At that point total is the plaintext length, for example 10 for
            // the 44-character string from Encrypt.
            while ((read = objcryptostream.Read(fromEncrypt, total, fromEncrypt.Length - total)) > 0)
                total += read;

            return Encoding.UTF8.GetString(fromEncrypt, 0, total);
        }
        /// <summary>
        /// Produces a random 32-byte key and a random 32-byte IV, each returned as a 44-character
        /// Base64 string. The caller must keep both, because Decrypt needs exactly the pair that
        /// Encrypt used.
        /// </summary>
        public static void GenerateKeyIV(out string key, out string IV)
        {
            RijndaelManaged objrij = new RijndaelManaged()
            {
                Padding = PaddingMode.PKCS7,
                Mode = CipherMode.CBC,
                KeySize = 256,
                BlockSize = 256,
            };
            objrij.GenerateKey();
            objrij.GenerateIV();
            key = Convert.ToBase64String(objrij.Key);
            IV = Convert.ToBase64String(objrij.IV);
        }
    }
    //---------------------------------------------------------------
   
    public class drukarka
    {
        /// <summary>
        /// Defaults describe a printer entry with an empty symbol, the name "brak" and a count of
        /// 1.
        /// </summary>
        public string symbol = "";
        public string nazwa = "brak";
        public int ilosc = 1;
    }

    public class CV_kurs
    {
        /// <summary>
        /// An unset rate describes PLN at rate 1, with an empty tabela and DateTime.MinValue as its
        /// date.
        /// </summary>
        public string waluta = "PLN";
        public decimal kurs = 1;
        public string tabela = string.Empty; 
        public DateTime data = DateTime.MinValue;

    }
    //----------------------------------------------------------------
    public class FTP_serwer
    {        
        /// <summary>
        /// Connection values start empty, and pass is kept as a plain string field.
        /// </summary>
        public string serwer = string.Empty;
        public string user = string.Empty;
        public string pass = string.Empty;
        public string folder = string.Empty;
    }
    //----------------------------------------------------------------
    class ks_answer
    {
        public string klucz = "";
        public string wartosc = "";
        public string typ_slownika = "";
    }
    //--------------------------------------------------------------
    class ks_pytanie
    {
        public string rodzaj = "";
        public string adr = "";
        public string ask = "";
        public string accept = "";
        public string c_type = "";
        public string h_add_key = "";
        public string h_add_val = "";
    }
    class ks_faktura
    {
        /// <summary>
        /// pozycja starts at -1, so an entry never given a position differs from position 0. Every
        /// other value, including net, vat and gross, is a string and must be parsed before any
        /// arithmetic. The 1 and 2 suffixes hold two separate sets of type, identifier and name
        /// fields.
        /// </summary>
        public int pozycja = -1;
        public string processingCode = "";
        public string processingDescription = "";
        public string elementReferenceNumber = "";
        public string invoiceNumber = "";
        public string ksefReferenceNumber = "";
        public string acquisitionTimestamp = "";
        public string algorithm = "";
        public string encoding = "";
        public string value = "";
        public string fileSize = "";
        public string invoicingDate = "";
        public string type1 = "";
        public string identifier1 = "";
        public string tradeName1 = "";
        public string fullName1 = "";
        public string type2 = "";
        public string identifier2 = "";
        public string tradeName2 = "";
        public string fullName2 = "";
        public string net = "";
        public string vat = "";
        public string gross = "";
        public string currency = "";
    }
    //------------------------------------------------------------
    public class opis_pliku
    {
        /// <summary>
        /// nazwa defaults to "NO" rather than "". Identifiers mix int and long fields, so values
        /// moved between them need matching types.
        /// </summary>
        public string nazwa = "NO";
        public string opis = "";

        public int pacjent;
        public int lekarz;
        public int zlecenie;

        public string fileName = "";
        public string fileExt = "";
        public string typ = "";

        public long CRD_id;
        public long CRM_id;

        public int nr_bazy;
        public long id_bazy;
        public int id_form;
        public int pozycja;
      
        public CV_user user = new CV_user(); 
        public string status = "";
    }
    //------------------------------------------------------------
    public class MyPanel : Panel
    {

        // Właściwość określająca kolor obramowania
        public Color BorderColor { get; set; } = Color.Black;

        // Właściwość określająca grubość obramowania
        public int BorderWidth { get; set; } = 5;

        /// <summary>
        /// base.OnPaint runs first, so the border is drawn on top of the background and anything
        /// drawn by Paint handlers.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // Ustawienie pen’a dla obramowania
            using (Pen pen = new Pen(BorderColor, BorderWidth))
            {
                // Definiowanie prostokąta wewnętrznego obramowania
                Rectangle borderRectangle = new Rectangle(0, 0, Width - 1, Height - 1);

                // Rysowanie prostokąta obramowania
                g.DrawRectangle(pen, borderRectangle);
            }
        }
    }

}

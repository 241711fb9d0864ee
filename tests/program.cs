/*
 * Test helpers that start the clinic program against a local MySQL server and drive its forms the
 * way a user would. przygotuj can drop the test databases, then writes an encrypted cv_opc.xml
 * into a per-database temp folder and makes that folder the current directory. start calls it
 * before resetting the static Form_KLINIKA state and building the main form. pole and wywolaj
 * reach private fields and event handlers by reflection, and szukaj finds nested controls. sql and
 * sql1 open a fresh connection for each query, and czekaj keeps window messages flowing while a
 * test waits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL.Tests
{
    /// <summary>
    /// Start programu w teście: folder roboczy z cv_opc.xml dla bazy na 127.0.0.1
    /// (użytkownik taltarel / taltarel), Form_KLINIKA tworzony tak jak w Main.
    /// </summary>
    public static class program
    {
        /// <summary>
        /// Connection string with no database selected; sql and sql1 use it as is when the database
        /// name is empty, which the DROP DATABASE calls in przygotuj need.
        /// </summary>
        public const string serwer = "Server = '127.0.0.1'; Port = 3306; Uid = 'taltarel'; Pwd = 'taltarel';";

        /// <summary>Port, na którym nie słucha żaden serwer: utracone połączenie z bazą.</summary>
        public static readonly string bez_bazy = serwer.Replace("Port = 3306", "Port = 1");

        public static string cs(string baza)
        {
            // For example, cs("t_zlec") appends " Database = 't_zlec';" to serwer.
            return serwer + " Database = '" + baza + "';";
        }

        /// <summary>Folder roboczy z cv_opc.xml; nowa = usuń najpierw obie bazy (pusty serwer).</summary>
        public static void przygotuj(string baza, bool nowa)
        {
            if (nowa)
            {
                // The name is put inside backticks as an identifier, and the _bis database is
                // dropped too, because the config below points at both.
                sql("", "DROP DATABASE IF EXISTS `" + baza + "`");
                sql("", "DROP DATABASE IF EXISTS `" + baza + "_bis`");
            }
            // There is one folder per database name, kept between runs; CreateDirectory does
            // nothing if the folder already exists.
            string folder = Path.Combine(Path.GetTempPath(), "taltarel_test_" + baza);
            Directory.CreateDirectory(folder);
            // The file below is written with a relative path, so it lands in this folder.
            Environment.CurrentDirectory = folder;
            // Items come in pairs, an element name at each even index and its value after it; the
            // main and _bis entries use the same host and login.
            string[] p = { "sq_name", "127.0.0.1", "sq_baza", baza, "sq_user", "taltarel", "sq_pass", "taltarel",
                           "sq_name_bis", "127.0.0.1", "sq_baza_bis", baza + "_bis", "sq_user_bis", "taltarel", "sq_pass_bis", "taltarel" };
            string xml = "<?xml version=\"1.0\" standalone=\"yes\"?>\n<TALTAREL>\n  <c_opc>\n";
            // Each value goes through test_bazy.Encrypt with the same fixed arguments, while the
            // two port elements after the loop stay plain text.
            for (int i = 0; i < p.Length; i += 2)
                xml += "    <" + p[i] + ">" + test_bazy.Encrypt(p[i + 1], true, "1234") + "</" + p[i] + ">\n";
            xml += "    <sq_port>3306</sq_port>\n    <sq_port_bis>3306</sq_port_bis>\n  </c_opc>\n</TALTAREL>\n";
            File.WriteAllText("cv_opc.xml", xml);
        }

        /// <summary>Start jak w Main: okno licencji -> Rezygnacja, komunikaty zamyka okna.akt.</summary>
        public static Form_KLINIKA start(string baza, bool nowa = false)
        {
            przygotuj(baza, nowa);
            // An okna is created only when okna.akt is null, so an instance the test has already
            // made stays in place.
            if (okna.akt == null) new okna();
            Form_KLINIKA.state = "START";   // stan statyczny: każdy start jak nowy proces
            return new Form_KLINIKA();
        }

        /// <summary>Logowanie jak użytkownik: login, hasło i wyjście z pola hasła; zwraca stan.</summary>
        public static string zaloguj(Form_KLINIKA f, string login, string haslo)
        {
            // The handler is called directly because no real focus change happens in a test.
            pole<TextBox>(f, "tb_login").Text = login;
            pole<TextBox>(f, "tb_pass").Text = haslo;
            wywolaj(f, "tb_pass_Leave", f, EventArgs.Empty);
            // This is the static state the handler leaves behind, for example "USER" after a
            // successful login.
            return Form_KLINIKA.state;
        }

        public static void sql(string baza, string zapytanie)
        {
            // An empty database name uses the bare server string; the connection is closed on
            // leaving the using block.
            using (MySqlConnection c = new MySqlConnection(baza.Length > 0 ? cs(baza) : serwer))
            {
                c.Open();
                new MySqlCommand(zapytanie, c).ExecuteNonQuery();
            }
        }

        public static object sql1(string baza, string zapytanie)
        {
            using (MySqlConnection c = new MySqlConnection(baza.Length > 0 ? cs(baza) : serwer))
            {
                c.Open();
                // ExecuteScalar returns the first column of the first row, and a MySQL COUNT(*)
                // comes back as a long, which is why the tests compare with 1L.
                return new MySqlCommand(zapytanie, c).ExecuteScalar();
            }
        }

        public static T pole<T>(object o, string nazwa)
        {
            // The loop walks up the base types because NonPublic lookup on one type does not
            // return private fields declared in its base classes; the first match from the runtime
            // type upward wins.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                // The cast throws InvalidCastException if the field holds another type.
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, nazwa);
        }

        public static object wywolaj(object o, string metoda, params object[] arg)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // The method is looked up by name only, so overloaded names throw
                // AmbiguousMatchException; arg is passed as the full parameter list, for example
                // the single int in show_one calls.
                MethodInfo m = t.GetMethod(metoda, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null)
                {
                    // Rethrowing the inner exception with its original stack lets a test see the
                    // handler's own exception; the bare throw after it is never reached and only
                    // satisfies the compiler.
                    try { return m.Invoke(o, arg); }
                    catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                }
            }
            throw new MissingMethodException(o.GetType().Name, metoda);
        }

        /// <summary>Pierwsza kontrolka (c lub w głąb jej kontrolek) spełniająca warunek.</summary>
        public static Control szukaj(Control c, Func<Control, bool> warunek)
        {
            // This is a depth-first search that checks c before its children and returns null when
            // nothing matches.
            if (warunek(c)) return c;
            foreach (Control x in c.Controls)
            {
                Control z = szukaj(x, warunek);
                if (z != null) return z;
            }
            return null;
        }

        /// <summary>Grafik z przycisku okna głównego.</summary>
        public static Form_grafik grafik(Form_KLINIKA f)
        {
            wywolaj(f, "bt_grafik_Click", f, EventArgs.Empty);
            // Last throws InvalidOperationException if the click opened no Form_grafik.
            return Application.OpenForms.OfType<Form_grafik>().Last();
        }

        /// <summary>Czeka (obsługując komunikaty okien), aż warunek będzie spełniony.</summary>
        public static bool czekaj(Func<bool> warunek, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The loop polls every 20 ms while pumping messages, so windows opened during the wait
            // can run. The final check reports the state after a timeout, and czekaj(() => false,
            // 500) works as a 500 ms delay that keeps messages flowing.
            while (!warunek() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return warunek();
        }
    }
}

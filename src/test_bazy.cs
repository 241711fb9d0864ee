/*
 * Defines the MySQL schema for the program's two databases: which tables each one holds, which
 * indexes each table should carry, and the column layout of the parameter table. An integer
 * argument picks the database: 1 selects the main program tables and 2 selects CV_IMG2 and
 * CV_IMG3. test_ind opens its own connection from the given connection string. For each index it
 * looks the name up in INFORMATION_SCHEMA and issues CREATE INDEX only when nothing is found, so
 * repeated runs leave existing indexes alone. lista_parametrow only builds and returns an array,
 * using six strings from cv_proc.tx_rodo for the zgoda_* and info_RODO rows. The methods are
 * static and share no state.
 */
using System;
using System.Collections.Generic;

//nowe
using System.Xml; //XmlDocument
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    partial class test_bazy
    {

        /// <summary>
        /// Returns the table names for the database chosen by nr_bazy, in the order they are
        /// written in the arrays below. nr_bazy 1 yields the 19 names of wyk_tab and nr_bazy 2
        /// yields the 2 names of wyk_bis1. The list is built fresh on each call, so a caller may
        /// add or remove entries without affecting later calls.
        /// </summary>
        public static List<string> tabele(int nr_bazy
                                         ,string cs1)
        {
            //WYKAZ TABEL ZWIAZANYCH Z PROGRAMEM
            string[] wyk_bis = null;
            // Every table that test_ind indexes for nr_bazy 1 appears in this list. CV_VER is the
            // one name here that has no index row there.
            string[] wyk_tab = { "CV_VER"
                                ,"CV_PARAMS"
                                ,"CV_PRA"
                                ,"CV_PRA_LOG"
                                ,"CV_PRA_DAYS"
                                ,"CV_CHATS"
                                ,"CV_FORM"
                                ,"CV_SZABL"
                                ,"CV_PACJENT"
                                ,"CV_GRAFIK"
                                ,"CV_ZLECENIA"
                                ,"CV_ZLEC_DET"
                                ,"CV_ZLEC_INFO"
                                ,"CV_MINE"
                                ,"CV_FIRMY"
                                ,"CV_USLUGI"
                                ,"CV_KAT"
                                ,"CV_IMG"
                                ,"CV_TBK"
                        };

            //WYKAZ TABEL ZWIAZANYCH Z BAZA OBRAZOW
            string[] wyk_bis1 = { "CV_IMG2"
                                 ,"CV_IMG3"

                        };
            // The two checks are independent. The chosen array is referenced, not copied, and the
            // loop below copies its elements into the returned list.
            if (nr_bazy == 1) { wyk_bis = wyk_tab; }
            if (nr_bazy == 2) { wyk_bis = wyk_bis1; }



           // Element-by-element copy into a new List, giving the same contents and order as the
           // selected array.
           List<string> wyk = new List<string>();
            for (int i = 0; i < wyk_bis.Length; i++)
            {
                wyk.Add(wyk_bis[i]);
               
            }

            // For example, nr_bazy 2 returns a two-element list: CV_IMG2 followed by CV_IMG3.
            return wyk;
        }//tabele

        /// <summary>
        /// Creates any missing indexes for the database chosen by nr_bazy. cs is used to open the
        /// connection, and baz is the schema name matched against INFORMATION_SCHEMA. CREATE INDEX
        /// uses unqualified table names, so it runs against the connection's current database; baz
        /// must name that same database, or the existence check and the creation look at different
        /// schemas. Nothing is returned. Problems are either swallowed or shown to the user in a
        /// MessageBox, and processing continues with the next index.
        /// </summary>
        public static void test_ind( string cs
                                   , string baz
                                   , int nr_bazy)
        {

            // CV_INDEKSY
            List<string[]> ind = new List<string[]>();
             
            // Each row holds three values: the table, the index name, and the column list that is
            // pasted verbatim between the parentheses of CREATE INDEX. That is why a row may carry
            // several columns or ASC/DESC modifiers. Index names follow the table name with a
            // running digit. A rectangular array initializer only compiles when every row has
            // exactly three entries.
            string[,] ind_bis1 = {    {"CV_FIRMY", "CV_FIRMY1", "kod"},
                                      {"CV_FIRMY", "CV_FIRMY2", "nip_0"},
                                      {"CV_FIRMY", "CV_FIRMY3", "nazwa"},
                                      {"CV_FIRMY", "CV_FIRMY4", "archiw"},
                                      {"CV_FIRMY", "CV_FIRMY5", "konto_ban"},

                                      {"CV_IMG", "CV_IMG1", "baz_id"},
                                      {"CV_IMG", "CV_IMG2", "ktr_id, typ_ktr"},
                                      {"CV_IMG", "CV_IMG3", "crm_id"},
                                      {"CV_IMG", "CV_IMG4", "crd_id"},
                                      {"CV_IMG", "CV_IMG5", "zlecenie"},
                                      {"CV_IMG", "CV_IMG6", "pacjent"},

                                      {"CV_TBK", "CV_TBK1", "waluta DESC, data DESC"},

                                      {"CV_PARAMS", "CV_PARAMS1", "kod"},
                                      {"CV_PARAMS", "CV_PARAMS1", "klucz"},

                                       {"CV_PRA", "CV_PRA1", "kod"},
                                       {"CV_PRA", "CV_PRA2", "nazwisko"},
                                       {"CV_PRA", "CV_PRA3", "grafik"},

                                       {"CV_PRA_LOG", "CV_PRA_LOG1", "kod ASC"},
                                       {"CV_PRA_LOG", "CV_PRA_LOG2", "cv_pra_id ASC"},
                                       {"CV_PRA_LOG", "CV_PRA_LOG3", "ticks DESC"},

                                       {"CV_PRA_DAYS", "CV_PRA_DAYS1", "kod ASC"},
                                       {"CV_PRA_DAYS", "CV_PRA_DAYS2", "data_od DESC"},
                                       {"CV_PRA_DAYS", "CV_PRA_DAYS3", "time_rej DESC"},

                                       {"CV_CHATS", "CV_CHATS1", "time_rej"},
                                       {"CV_CHATS", "CV_CHATS2", "nadawca"},
                                       {"CV_CHATS", "CV_CHATS3", "grupa"},
                                       {"CV_CHATS", "CV_CHATS4", "adresat"},
                                       {"CV_CHATS", "CV_CHATS5", "base_id"},
                                       {"CV_CHATS", "CV_CHATS6", "rec_id"},
                                       {"CV_CHATS", "CV_CHATS7", "zlecenie"},
                                       {"CV_CHATS", "CV_CHATS8", "pacjent"},

                                       {"CV_FORM", "CV_FORM1", "time_rej"},
                                       {"CV_FORM", "CV_FORM2", "pozycja"},
                                       {"CV_FORM", "CV_FORM3", "nazwa"},

                                       {"CV_SZABL", "CV_SZABL1", "time_rej"},
                                       {"CV_SZABL", "CV_SZABL2", "pracownik, pozycja"},
                                       {"CV_SZABL", "CV_SZABL3", "nazwa"},

                                       {"CV_PACJENT", "CV_PACJENT1", "kod"},
                                       {"CV_PACJENT", "CV_PACJENT2", "pesel"},

                                       {"CV_GRAFIK", "CV_GRAFIK1", "pacjent"},
                                       {"CV_GRAFIK", "CV_GRAFIK2", "pracownik"},
                                       {"CV_GRAFIK", "CV_GRAFIK3", "stanowisko"},
                                       {"CV_GRAFIK", "CV_GRAFIK4", "data_start"},
                                       {"CV_GRAFIK", "CV_GRAFIK5", "guid"},

                                       {"CV_ZLECENIA", "CV_ZLECENIA1", "pacjent"},
                                       {"CV_ZLECENIA", "CV_ZLECENIA2", "pracownik"},
                                       {"CV_ZLECENIA", "CV_ZLECENIA3", "stanowisko"},
                                       {"CV_ZLECENIA", "CV_ZLECENIA4", "data_start"},
                                       {"CV_ZLECENIA", "CV_ZLECENIA5", "guid"},

                                       {"CV_ZLEC_DET", "CV_ZLEC_DET1", "zlecenie"},
                                       {"CV_ZLEC_INFO", "CV_ZLEC_INFO1", "zlecenie"},
                                       {"CV_USLUGI", "CV_USLUGI1", "kod"},
                                       {"CV_USLUGI", "CV_USLUGI2", "kategoria"},
                                       {"CV_KAT", "CV_KAT1", "kategoria"},
                                       {"CV_MINE", "CV_MINE1", "pracownik"},
                                       {"CV_MINE", "CV_MINE2", "zlecenie"}
                                 };
            // Repeats the six CV_IMG indexes for CV_IMG2 and CV_IMG3, with the table name followed
            // by two digits. For example, row {"CV_IMG2","CV_IMG22","ktr_id, typ_ktr"} produces a
            // two-column index.
            string[,] ind_bis2 = {    {"CV_IMG2", "CV_IMG21", "baz_id"},
                                      {"CV_IMG2", "CV_IMG22", "ktr_id, typ_ktr"},
                                      {"CV_IMG2", "CV_IMG23", "crm_id"},
                                      {"CV_IMG2", "CV_IMG24", "crd_id"},
                                      {"CV_IMG2", "CV_IMG25", "zlecenie"},
                                      {"CV_IMG2", "CV_IMG26", "pacjent"},
                                                                    
                                      {"CV_IMG3", "CV_IMG31", "baz_id"},
                                      {"CV_IMG3", "CV_IMG32", "ktr_id, typ_ktr"},
                                      {"CV_IMG3", "CV_IMG33", "crm_id"},
                                      {"CV_IMG3", "CV_IMG34", "crd_id"},
                                      {"CV_IMG3", "CV_IMG35", "zlecenie"},
                                      {"CV_IMG3", "CV_IMG36", "pacjent"}

                                 };

            // Chosen the same way as in tabele: nr_bazy 1 picks the main table indexes and 2 picks
            // the image-table indexes.
            string[,] ind_bis = null;
            if (nr_bazy == 1) { ind_bis = ind_bis1; }
            if (nr_bazy == 2) { ind_bis = ind_bis2; }

            //PRZYGOTOWANIE INDEKSOW
            for (int i = 0; i < ind_bis.Length/3; i++)
            {
                // Length on a two-dimensional array counts every element, so the loop above runs
                // Length/3 times, once per row. For ind_bis2, 12 rows × 3 columns = 36 elements,
                // and 36/3 = 12 iterations. Each row is copied into its own three-element array so
                // it can be passed around as a unit below.
                ind.Add(new string[] { ind_bis[i,0], ind_bis[i,1], ind_bis[i,2] });
            }
           
            
            //TWORZENIE INDEKSOW

            MySqlCommand com = null;
            // One connection is opened and reused for every lookup and every CREATE INDEX in the
            // loop, then closed at the end.
            MySqlConnection conn0 = new MySqlConnection(cs);
            string sql = "";
            sql = "" ;
            // tn receives the index count from INFORMATION_SCHEMA for the current row.
            int tn = 0;
            // An exception from Open is swallowed. The State check below is what decides whether
            // any work is done.
            try { conn0.Open(); }
            catch { }

            // If the connection did not open, no index is checked or created and the user sees no
            // message.
            if (conn0.State == System.Data.ConnectionState.Open)
            {
                // Rows are handled in array order, and each row is independent of the others: a
                // failure on one row does not stop the loop.
                for (int u = 0; u < ind.Count; u++)
                {
                    // sp[0] is the table, sp[1] the index name and sp[2] the column list.
                    string[] sp = ind[u];
                    // INFORMATION_SCHEMA.STATISTICS has one row per column of each index. A
                    // composite index such as CV_IMG2 on "ktr_id, typ_ktr" therefore counts 2, not
                    // 1. Only a count of zero matters below, so multi-column indexes are still
                    // seen as present.
                    sql = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.STATISTICS ";
                    // Filtering on schema, table and index name together means an index name is
                    // only treated as present on the table it belongs to.
                    sql += "WHERE table_schema=@baz AND table_name=@tabela AND index_name=@indeks";
                    try
                    {
                        // A new command is built for each row, with the three values passed as
                        // parameters rather than placed in the SQL text.
                        com = new MySqlCommand(sql, conn0);
                        com.Parameters.AddWithValue("@baz", baz);
                        com.Parameters.AddWithValue("@tabela", sp[0]);
                        com.Parameters.AddWithValue("@indeks", sp[1]);
                    }
                    catch (Exception b) { MessageBox.Show("com: " + b.Message.ToString()); }
                    // tn is reset before each lookup. If ExecuteScalar throws and the exception is
                    // swallowed, tn stays at -1 rather than keeping the previous row's value. In
                    // that case no CREATE INDEX is attempted for this row.
                    tn = -1;
                    // COUNT(*) comes back from MySQL as a 64-bit number, so Convert.ToInt32 turns
                    // it into an int for the comparison below.
                    try { tn = Convert.ToInt32(com.ExecuteScalar()); }
                    catch { }
                    // Only an exact zero means the index is absent. Both -1 (lookup failed) and
                    // positive counts skip creation.
                    if (tn == 0)
                    {
                        // Table, index and column names are identifiers, which MySQL parameters
                        // cannot stand for, so they are joined into the statement text. For
                        // example, row {"CV_TBK","CV_TBK1","waluta DESC, data DESC"} yields
                        // "CREATE INDEX CV_TBK1 ON CV_TBK (waluta DESC, data DESC)".
                        sql = "CREATE INDEX " + sp[1] + " ON " + sp[0] + " (" + sp[2] + ")";
                        com = new MySqlCommand(sql, conn0);
                        // The statement fails if the table or one of its columns does not exist,
                        // or if the index name is already taken on that table. The user then sees
                        // the full SQL text, and the loop moves on to the next row.
                        try { com.ExecuteNonQuery(); }
                        catch { MessageBox.Show("Error: " + sql); }
                    }
                }//koniec for
            }

            //ZAMKNIECIE BAZY
            try { conn0.Close(); }
            catch { }
        }// test ind

        /// <summary>
        /// Returns a new rectangular array with four strings per row: the column name, its MySQL
        /// type, the column clause, and a per-column value. For example, the first row is kod, int,
        /// "NOT NULL DEFAULT 0", "0". The array is rebuilt on every call, including six fresh calls
        /// to cv_proc.tx_rodo. Because the initializer is rectangular, every row must carry all
        /// four entries or it will not compile.
        /// </summary>
        public static string[,] lista_parametrow()
        {

            // The six locals each make a separate call to cv_proc.tx_rodo("STN") and take elements
            // 0 through 5. The returned value therefore needs at least six elements; otherwise
            // indexing throws before the array is built.
            string gr_cv1 = cv_proc.tx_rodo("STN")[0];
            string gr_cv2 = cv_proc.tx_rodo("STN")[1];
            string gr_cv3 = cv_proc.tx_rodo("STN")[2];
            string gr_rodo1 = cv_proc.tx_rodo("STN")[3];
            string gr_rodo2 = cv_proc.tx_rodo("STN")[4];
            // These six values become the fourth field of the zgoda_A, zgoda_B, zgoda_C, zgoda_Z1,
            // zgoda_Z2 and info_RODO rows, in that order.
            string info_RODO = cv_proc.tx_rodo("STN")[5];

            // kod is the only column declared NOT NULL with a numeric default. Every varchar
            // column gets DEFAULT ''. The text and datetime rows leave the third field empty, so
            // they carry no DEFAULT clause; MySQL does not accept a literal default on a TEXT
            // column. Every fourth field is a string, including numbers such as "0" or "12" and
            // the color entries, which are three semicolon-separated numbers from 0 to 255, for
            // example "255;255;0". Rows from later versions are appended in groups, so existing
            // rows keep their positions when new ones are added.
            string[,] lp = {    { "kod","int","NOT NULL DEFAULT 0","0"},
                                { "has_dl","varchar(3)","DEFAULT ''","1"},
                                { "has_days","varchar(3)","DEFAULT ''","0"},

                                { "line_adr1","varchar(200)","DEFAULT ''","demo"},
                                { "line_adr2","varchar(200)","DEFAULT ''","demo"},
                                { "line_adr3","varchar(200)","DEFAULT ''","demo"},
                                { "line_adr4","varchar(200)","DEFAULT ''",""},
                                { "line_nip","varchar(50)","DEFAULT ''","111-11-11-111"},
                                { "line_ksef_token","varchar(200)","DEFAULT ''",""},
                                { "line_nip_prefix","varchar(2)","DEFAULT ''",""},
                                { "line_regon","varchar(50)","DEFAULT ''","123456789"},
                                { "line_urzad","varchar(50)","DEFAULT ''","1234"},
                                { "line_wojewodztwo","varchar(50)","DEFAULT ''","Mazowieckie"},
                                { "line_powiat","varchar(50)","DEFAULT ''",""},
                                { "line_gmina","varchar(50)","DEFAULT ''",""},
                                { "line_ulica","varchar(50)","DEFAULT ''",""},
                                { "line_nrdomu","varchar(50)","DEFAULT ''",""},
                                { "line_nrlokalu","varchar(50)","DEFAULT ''",""},
                                { "line_miejscowosc","varchar(50)","DEFAULT ''","Warszawa"},
                                { "line_kodpocztowy","varchar(50)","DEFAULT ''",""},
                                { "line_poczta","varchar(50)","DEFAULT ''",""},
                                { "line_email","varchar(60)","DEFAULT ''","alamakota@demo.pl"},
                                { "line_telefon","varchar(20)","DEFAULT ''",""},
                                { "line_podmiot","varchar(1)","DEFAULT ''","P"},
                                { "line_imie","varchar(20)","DEFAULT ''","Pchła"},
                                { "line_nazwisko","varchar(20)","DEFAULT ''","Szachrajka"},
                                { "line_data_ur","varchar(10)","DEFAULT ''","1900-01-01"},
                                { "line_BDO","varchar(20)","DEFAULT ''",""},

                                { "left_marg","varchar(2)","DEFAULT ''","5"},
                                { "wersja","varchar(10)","DEFAULT ''",""},
                                { "oddzial","varchar(5)","DEFAULT ''","1"},
                                { "opis_dod","varchar(3)","DEFAULT ''","KOR"},
                                { "use_dod","varchar(3)","DEFAULT ''","KOR"},

                                { "sq_name","varchar(200)","DEFAULT ''","adres_serwera"},
                                { "sq_port","varchar(10)","DEFAULT ''",""},
                                { "sq_baza","varchar(200)","DEFAULT ''","nazwa_bazy"},
                                { "sq_user","varchar(200)","DEFAULT ''","login"},
                                { "sq_pass","varchar(200)","DEFAULT ''","haslo"},

                                { "sq_name_bis","varchar(200)","DEFAULT ''","adres_serwera"},
                                { "sq_port_bis","varchar(10)","DEFAULT ''",""},
                                { "sq_baza_bis","varchar(200)","DEFAULT ''","nazwa_bazy_bis"},
                                { "sq_user_bis","varchar(200)","DEFAULT ''","login"},
                                { "sq_pass_bis","varchar(200)","DEFAULT ''","haslo"},

                                { "line_konto_PLN","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "line_swift_PLN","varchar(11)","DEFAULT ''",""},
                                { "line_konto_EUR","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "line_swift_EUR","varchar(11)","DEFAULT ''",""},
                                { "line_konto_USD","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "line_swift_USD","varchar(11)","DEFAULT ''",""},
                                { "line_VAT_PLN","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "line_swift_VAT_PLN","varchar(11)","DEFAULT ''",""},
                                { "line_num","varchar(4)","DEFAULT ''",""},

                                { "shadow","varchar(1)","DEFAULT ''","2"},
                                { "font","varchar(1)","DEFAULT ''","0"},
                                { "tryb_spec","varchar(3)","DEFAULT ''",""},//TAK,NIE
                                { "typ_SRV","varchar(1)","DEFAULT ''","K"},//K,M - Kolektor,MAILER
                                { "use_PDF","varchar(3)","DEFAULT ''","TAK"},
                                { "use_KSeF","varchar(1)","DEFAULT ''","N"},
                                { "tryb_ksef_token","varchar(1)","DEFAULT ''","N"},
                                { "send_KSeF","varchar(3)","DEFAULT ''","NIE"},

                                { "br_adresat0","varchar(100)","DEFAULT ''",""},
                                { "br_login0","varchar(100)","DEFAULT ''",""},
                                { "br_pass_main","varchar(100)","DEFAULT ''",""},

                                { "br_adresat1","varchar(100)","DEFAULT ''",""},
                                { "br_adresat2","varchar(100)","DEFAULT ''",""},
                                { "br_adresat3","varchar(100)","DEFAULT ''",""},

                                { "br_nadawca","varchar(100)","DEFAULT ''",""},
                                { "br_smtp","varchar(100)","DEFAULT ''",""},
                                { "br_s_port","varchar(10)","DEFAULT ''",""},
                                { "br_pop","varchar(100)","DEFAULT ''",""},
                                { "br_p_port","varchar(10)","DEFAULT ''",""},
                                { "br_ssl","varchar(3)","DEFAULT ''",""},
                                { "br_password","varchar(100)","DEFAULT ''",""},

                                { "br_blok","text","",""},

                                { "post_server","varchar(100)","DEFAULT ''",""},
                                { "post_port","varchar(10)","DEFAULT ''",""},
                                { "post_server2","varchar(100)","DEFAULT ''",""},
                                { "post_port2","varchar(10)","DEFAULT ''",""},

                                { "post_SSL","varchar(3)","DEFAULT ''",""},
                                { "post_user","varchar(100)","DEFAULT ''",""},
                                { "post_pass","varchar(100)","DEFAULT ''",""},
                                { "post_deliv","varchar(3)","DEFAULT ''",""},

                                { "foot_line1","varchar(150)","DEFAULT ''",""},
                                { "foot_line2","varchar(150)","DEFAULT ''",""},
                                { "foot_line3","varchar(150)","DEFAULT ''",""},
                                { "foot_tel1","varchar(50)","DEFAULT ''",""},
                                { "foot_tel2","varchar(50)","DEFAULT ''",""},
                                { "foot_fax","varchar(50)","DEFAULT ''",""},
                                { "foot_www","varchar(100)","DEFAULT ''",""},
                                { "sub_line","varchar(50)","DEFAULT ''",""},

                                { "faksymile","text","",""},
                                { "mail_foot","text","",""},
                                { "adresaci_fak","varchar(100)","DEFAULT ''",""},
                                { "logo","text","",""},
                                { "logo_tmp","text","",""},
                                { "logo_firma","text","",""},

                                { "ows","text","",""},
                                { "help","text","",""},

                                { "stopka1","varchar(10)","DEFAULT ''",""},
                                { "stopka2","varchar(200)","DEFAULT ''",""},

                                { "blok_SMS","text","",""},
                                { "tresc_SMS","text","",""},

                                { "ftp_server","varchar(100)","DEFAULT ''",""},
                                { "ftp_user","varchar(100)","DEFAULT ''",""},
                                { "ftp_pass","varchar(100)","DEFAULT ''",""},
                                { "ftp_folder","varchar(100)","DEFAULT ''",""},

                                { "ftp_serv_exp","varchar(100)","DEFAULT ''",""},
                                { "ftp_user_exp","varchar(100)","DEFAULT ''",""},
                                { "ftp_pass_exp","varchar(100)","DEFAULT ''",""},
                                { "ftp_fol_exp","varchar(100)","DEFAULT ''",""},
                                { "ftp_www_name","varchar(100)","DEFAULT ''",""},

                                { "ftp_fol_imp","varchar(100)","DEFAULT ''",""},
                                { "ftp_del_dni","varchar(3)","DEFAULT ''",""},
                                { "ftp_format","varchar(1)","DEFAULT ''",""},

                                { "waluta_0","varchar(3)","DEFAULT ''","PLN"},
                                { "waluta_1","varchar(3)","DEFAULT ''","EUR"},
                                { "waluta_2","varchar(3)","DEFAULT ''","USD"},
                                { "waluta_3","varchar(3)","DEFAULT ''",""},
                                { "waluta_4","varchar(3)","DEFAULT ''",""},
                                { "waluta_5","varchar(3)","DEFAULT ''",""},
                                { "waluta_6","varchar(3)","DEFAULT ''",""},
                                { "waluta_7","varchar(3)","DEFAULT ''",""},
                                { "waluta_8","varchar(3)","DEFAULT ''",""},
                                { "waluta_9","varchar(3)","DEFAULT ''",""},
                                { "konto_PLN","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "swift_PLN","varchar(11)","DEFAULT ''",""},
                                { "konto_EUR","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "swift_EUR","varchar(11)","DEFAULT ''",""},
                                { "konto_USD","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "swift_USD","varchar(11)","DEFAULT ''",""},
                                { "konto_VAT","varchar(100)","DEFAULT ''","00 0000 0000 0000 0000 0000 0000"},
                                { "swift_VAT","varchar(11)","DEFAULT ''",""},

                                { "timer_crm","varchar(3)","DEFAULT ''",""},
                                { "timer_cht","varchar(3)","DEFAULT ''",""},
                                { "kom_start","varchar(3)","DEFAULT ''","NIE"},
                                
                                { "zgoda_A","text","",gr_cv1},
                                { "zgoda_B","text","",gr_cv2},
                                { "zgoda_C","text","",gr_cv3},
                                { "zgoda_Z1","text","",gr_rodo1},
                                { "zgoda_Z2","text","",gr_rodo2},
                                { "info_RODO","text","",info_RODO},

                                { "color_1","varchar(20)","DEFAULT ''","255;255;0"},
                                { "color_2","varchar(20)","DEFAULT ''","0;255;255"},
                                { "color_3","varchar(20)","DEFAULT ''","255;228;196"},
                                { "color_4","varchar(20)","DEFAULT ''","255;192;0"},
                                { "color_5","varchar(20)","DEFAULT ''","255;127;80"},
                                { "color_6","varchar(20)","DEFAULT ''","173;255;47"},
                                { "color_7","varchar(20)","DEFAULT ''","255;182;193"},
                                { "color_8","varchar(20)","DEFAULT ''","135;206;250"},
                                { "color_9","varchar(20)","DEFAULT ''","238;130;238"},

                                { "color_1n","varchar(60)","DEFAULT ''","Stanowisko A"},
                                { "color_2n","varchar(60)","DEFAULT ''","Stanowisko B"},
                                { "color_3n","varchar(60)","DEFAULT ''","Stanowisko C"},
                                { "color_4n","varchar(60)","DEFAULT ''","Stanowisko D"},
                                { "color_5n","varchar(60)","DEFAULT ''","Stanowisko E"},
                                { "color_6n","varchar(60)","DEFAULT ''","Stanowisko F"},
                                { "color_7n","varchar(60)","DEFAULT ''","Stanowisko G"},
                                { "color_8n","varchar(60)","DEFAULT ''","Stanowisko H"},
                                { "color_9n","varchar(60)","DEFAULT ''","Stanowisko I"},

                                { "client_id","varchar(100)","DEFAULT ''",""},
                                { "client_secret","varchar(100)","DEFAULT ''",""},

                                { "temp_pth","varchar(150)","DEFAULT ''","c:\\temp_cv"},
                                { "fisk_pth","varchar(150)","DEFAULT ''","c:\\"},

                                //od wersji v1.0.2
                                { "fullrow","varchar(1)","DEFAULT ''","T"},                            //parametr zmienny: T-pelne szerokosc,N-jeden stolik (przydatny szczegolnie dla pamieci tymczasowej)
                                
                                //od wersji v1.0.5
                                { "grafik","varchar(1)","DEFAULT ''",""},                              //parametr zmienny: T-pracownik może sam wykonywać grafik,N-nie może,P- ma ograniczenia
                                { "graf_mies","varchar(2)","DEFAULT ''","12"},                         //parametr określający liczbę miesięcy do przodu i do tyłu
                                { "del_male","varchar(3)","DEFAULT ''","NIE"},                         //parametr zmienny: TAK,albo NIE
                                { "set_chri","varchar(3)","DEFAULT ''","TAK"},                         //styl świąt chrzescijańskich w panelu
                                { "set_east","varchar(3)","DEFAULT ''","TAK"},                         //styl świąt wschodnich w panelu
                                { "hour_hgh","varchar(3)","DEFAULT ''","60"},                          //wysokość poszczególnych godzin orientacyjnie 
                                { "panel_wdh","varchar(3)","DEFAULT ''","200"},                        //wysokość PANELI
                                { "day_start","varchar(5)","DEFAULT ''","07:00"},                      //powszednia godzina startu
                                { "day_stop","varchar(5)","DEFAULT ''","20:00"},                       //powszednia godzina zakończenia

                                //od wersji v1.0.27
                                { "printer_1","varchar(50)","DEFAULT ''","brak"},                      //drukarka nr 1
                                { "printer_2","varchar(50)","DEFAULT ''","brak"},                      //drukarka nr 2
                                { "printer_3","varchar(50)","DEFAULT ''","brak"},                      //drukarka nr 3
                                { "printer_4","varchar(50)","DEFAULT ''","brak"},                      //drukarka nr 4
                                { "printer_5","varchar(50)","DEFAULT ''","brak"},                      //drukarka nr 5
                                { "printer_6","varchar(50)","DEFAULT ''","brak"},                      //drukarka nr 6


                                //od wersji 1.0.49
                                { "pom_orgp","varchar(3)","DEFAULT ''","NIE"},                         //parametr zmienny: TAK,albo NIE

                                //od wersji v1.0.57
                                { "use_duplex","varchar(3)","DEFAULT ''","NIE"},                       //parametr zmienny: TAK,albo NIE

                                //od wersji v1.0.14
                                { "attach_0","varchar(10)","DEFAULT ''","PDF"},
                                { "attach_1","varchar(10)","DEFAULT ''","XLS"},
                                { "attach_2","varchar(10)","DEFAULT ''","DOC"},

                                { "attach_3","varchar(10)","DEFAULT ''","XLSX"},
                                { "attach_4","varchar(10)","DEFAULT ''","DOCX"},

                                { "attach_5","varchar(10)","DEFAULT ''","JPG"},
                                { "attach_6","varchar(10)","DEFAULT ''","PNG"},
                                { "attach_7","varchar(10)","DEFAULT ''","BMP"},

                                { "attach_8","varchar(10)","DEFAULT ''",""},
                                { "attach_9","varchar(10)","DEFAULT ''",""},

                                //od wersji v1.0.53 -zastosowano uniwersalny kalendarz
                                { "time_img","datetime","",""},
                                { "time_rej","datetime","",""},
                                { "time_upd","datetime","",""}
                                
                            };

            // lp is a local built on every call, so a caller that changes the returned array does
            // not affect what later calls return.
            return lp;
        }//lista_parametrow

    }//class
}//namespace

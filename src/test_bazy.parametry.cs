/*
 * Runs one non-query SQL statement against MySQL and fills empty fields of a settings row with
 * default values. do_sql opens a fresh connection for each call and returns the affected row
 * count, or -1 on failure. check_rkp changes the row it is given and returns that same row.
 */
using MySql.Data.MySqlClient;
using System.Data;
using System;
using System.Windows.Forms;

namespace TALTAREL
{
    partial class test_bazy
    {
        static int do_sql(string con_s, string qs, bool informuj)
        {
            // Stays -1 when the connection cannot open or the statement throws; otherwise it takes
            // the count from ExecuteNonQuery.
            int a = -1;
            using(MySqlConnection con = new MySqlConnection(con_s))
            {
                // Open failures are swallowed here, and the state check below decides whether the
                // statement runs.
                try
                {
                    con.Open();
                }
                catch
                {

                }
                if (con.State == ConnectionState.Open)
                {
                    MySqlCommand cmd = new MySqlCommand(qs, con);
                    // The timeout is in seconds, so 240 allows four minutes.
                    cmd.CommandTimeout = 240;

                    try
                    {
                        a = cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                        // When informuj is false a failure is silent, and the caller sees only -1.
                        if (informuj)
                        {
                            MessageBox.Show("Operacja nie udała się: " + Environment.NewLine + qs);
                        }
                    }
                }
                con.Close();
            }
            return a;
        }

        public static DataRow check_rkp(DataRow rkp)
        {
            // Each check replaces only a value whose text is empty, and DBNull also gives empty
            // text, so filled values are kept.
            if (rkp["line_regon"].ToString().Length == 0)
            {
                rkp["line_regon"] = "tu wpisz regon";
            }

            if (rkp["line_urzad"].ToString().Length == 0)
            {
                rkp["line_urzad"] = "tu wpisz kod urzedu";
            }

            if (rkp["temp_pth"].ToString().Length == 0)
            {
                rkp["temp_pth"] = "c:\\temp_cv";
            }

            if (rkp["hour_hgh"].ToString().Length == 0)
            {
                rkp["hour_hgh"] = "60";
            }
            if (rkp["panel_wdh"].ToString().Length == 0)
            {
                rkp["panel_wdh"] = "200";
            }
            
            if (rkp["day_start"].ToString().Length == 0)
            {
                rkp["day_start"] = "07:00";
            }            

            if (rkp["day_stop"].ToString().Length == 0)
            {
                rkp["day_stop"] = "20:00";
            }

            // The @DATA@ and @GODZINA@ markers stay in the text as written, because nothing here
            // replaces them.
            string defsms = 
                        "Przypominamy o wizycie zaplanowanej na dzień: @DATA@, godzina: @GODZINA@" + Environment.NewLine;
                      

            if (rkp["tresc_SMS"].ToString().Length == 0)
            {
                rkp["tresc_SMS"] = defsms;
            }

            // Returns the same row object that was changed in place.
            return rkp;
        }
    }
}

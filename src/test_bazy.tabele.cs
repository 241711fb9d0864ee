/*
 * Describes the columns of a fixed set of MySQL tables and uses those descriptions either to
 * create a table or to bring an existing one into line. pola_of maps a table name to rows of
 * column name, SQL type and constraint text. make_tab joins those rows into one CREATE TABLE
 * statement. check_tab compares the same rows with the live columns that tb_fields reads through
 * SHOW FULL COLUMNS, and issues ALTER TABLE ADD or MODIFY for each column that differs. tb_baz
 * lists the tables the database already has, and tb_baz and tb_fields each open their own
 * MySqlConnection from the string passed in, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace TALTAREL
{
    internal partial class test_bazy
    {
        /// <summary>
        /// Returns the column layout of the named table as an n×3 array. Row j holds the column
        /// name, the SQL type and the constraint text that make_tab and check_tab write after them.
        /// The lookup is an exact, case-sensitive switch, so "cv_ver" or an unknown name matches no
        /// case and returns null. Row order is the column order of CREATE TABLE, and the first row
        /// of every case is the int AUTO_INCREMENT PRIMARY KEY column.
        /// </summary>
        public static string[,] pola_of(string tabln)
        {
            // Stays null unless a case matches, because the switch has no default branch.
            string[,] b = null;
            // Each matching case builds a new array on every call, so a caller may change the
            // result without affecting later calls.
            switch ((tabln))
            {
                // CV_VER has three rows, so Length is 9 and the loops in make_tab and check_tab
                // run 9 / 3 = 3 times. An empty third field, as for time_rej, leaves the column
                // nullable with no explicit default.
                case "CV_VER":
                    {
                        b = new string[,]
                        {
                            {"cv_ver_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"wersja",      "varchar(10)",              "DEFAULT ''"},
                            {"time_rej",    "datetime",                 ""}
                        };
                        break;
                    }
                // CV_PARAMS has six rows. wartosc is mediumtext, a type check_tab never compares,
                // so changing it here does not alter an existing table.
                case "CV_PARAMS":
                    {
                        b = new string[,]
                        {
                            {"cv_par_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"kod",         "int",                      "NOT NULL DEFAULT 0"},
                            {"klucz",       "varchar(50)",              "DEFAULT ''"},
                            {"wartosc",     "mediumtext",               ""},
                            {"time_rej",    "datetime",                 ""},
                            {"time_upd",    "datetime",                 ""}
                        };
                        break;
                    }
                // CV_PRA has many varchar columns, and check_tab will MODIFY each one whose live
                // width differs. For example, a live email of varchar(50) against the row
                // "varchar(64)" gives "ALTER TABLE CV_PRA MODIFY email varchar(64) DEFAULT '';".
                // grafik and graf_czas carry int display widths, but check_tab ignores int type
                // differences, so editing those widths has no effect on an existing table.
                case "CV_PRA":
                    {
                        b = new string[,]
                        {
                            {"cv_pra_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"kod",         "int",                      "NOT NULL DEFAULT 0"},
                            {"imie",        "varchar(40)",              "DEFAULT ''"},
                            {"nazwisko",    "varchar(40)",              "DEFAULT ''"},
                            {"pesel",       "varchar(11)",              "DEFAULT ''"},
                            {"nip",         "varchar(10)",              "DEFAULT ''"},
                            {"opis_dod",    "varchar(3)",               "DEFAULT ''"},
                            {"status",      "varchar(20)",              "DEFAULT ''"},
                            {"login",       "varchar(40)",              "DEFAULT ''"},
                            {"haslo",       "varchar(40)",              "DEFAULT ''"},
                            {"admin",       "varchar(1)",               "DEFAULT ''"},
                            {"telefon",     "varchar(30)",              "DEFAULT ''"},
                            {"komorka",     "varchar(30)",              "DEFAULT ''"},
                            {"mac_imei",    "varchar(20)",              "DEFAULT ''"},
                            {"smart_perm",  "varchar(1)",               "DEFAULT ''"},
                            {"ksef_token",  "varchar(200)",             "DEFAULT ''"},
                            {"email",       "varchar(64)",              "DEFAULT ''"},
                            {"password",    "varchar(30)",              "DEFAULT ''"},
                            {"uwagi",       "varchar(200)",             "DEFAULT ''"},
                            {"specjalnosc", "varchar(100)",             "DEFAULT ''"},
                            {"kod_us",      "varchar(4)",               "DEFAULT ''"},
                            {"kod_nfz",     "varchar(2)",               "DEFAULT ''"},
                            {"uprawnienia", "varchar(30)",              "DEFAULT ''"},
                            {"kasy",        "varchar(100)",             "DEFAULT ''"},
                            {"grafik",      "int(6)",                   "DEFAULT 0"},
                            {"graf_czas",   "int(3)",                   "DEFAULT 0"},
                            {"stat_KLN",    "varchar(20)",              "DEFAULT ''"},
                            {"stat_CMV",    "varchar(20)",              "DEFAULT ''"},
                            {"stat_CRM",    "varchar(20)",              "DEFAULT ''"},
                            {"stat_CRD",    "varchar(20)",              "DEFAULT ''"},
                            {"recepcja",    "varchar(1)",               "DEFAULT ''"},
                            {"lekarz",      "varchar(1)",               "DEFAULT ''"},
                            {"pielegniarka","varchar(1)",               "DEFAULT ''"},
                            {"kasjer",      "varchar(1)",               "DEFAULT ''"},
                            {"ksiegowy",    "varchar(1)",               "DEFAULT ''"},
                            {"nadzor",      "varchar(1)",               "DEFAULT ''"},
                            {"data_ur",     "datetime",                 ""},
                            {"folder",      "varchar(200)",             "DEFAULT ''"},
                            {"picture",     "mediumtext",               ""},
                            {"file_ext",    "varchar(6)",               "DEFAULT ''"},
                            {"file_size",   "int(10)",                  "DEFAULT 0"},
                            {"faksymile",   "mediumtext",               ""},
                            {"mail_foot",   "mediumtext",               ""},
                            {"user_info",   "text",                     ""},
                            {"archiw",      "varchar(1)",               "DEFAULT ''"},
                            {"time_rej",    "datetime",                 ""},
                            {"time_upd",    "datetime",                 ""}
                        };
                        break;
                    }
                // CV_PRA_LOG has six rows. ticks is bigint NOT NULL DEFAULT 0, and like every type
                // other than varchar and decimal, later edits to it reach only tables newly built
                // by make_tab.
                case "CV_PRA_LOG":
                    {
                        b = new string[,]
                        {
                            {"cv_log_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"cv_pra_id",   "int",                      "NOT NULL DEFAULT 0"},
                            {"kod",         "int",                      "NOT NULL DEFAULT 0"},
                            {"ticks",       "bigint",                   "NOT NULL DEFAULT 0"},
                            {"time_in",     "datetime",                 ""},
                            {"time_out",    "datetime",                 ""}
                        };
                        break;
                    }
                // CV_PRA_DAYS keeps godz_od and godz_do as varchar(5) text, so check_tab compares
                // their widths. data_od and data_do are nullable datetimes with no default.
                case "CV_PRA_DAYS":
                    {
                        b = new string[,]
                        {
                            {"cv_day_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"cv_pra_id",   "int",                      "NOT NULL DEFAULT 0"},
                            {"kod",         "int",                      "NOT NULL DEFAULT 0"},
                            {"rodzaj",      "varchar(1)",               "DEFAULT ''"},
                            {"data_od",     "datetime",                 ""},
                            {"data_do",     "datetime",                 ""},
                            {"powod",       "varchar(2)",               "DEFAULT ''"},
                            {"godz_od",     "varchar(5)",               "DEFAULT ''"},
                            {"godz_do",     "varchar(5)",               "DEFAULT ''"},
                            {"time_rej",    "datetime",                 ""},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"status",      "varchar(3)",               "DEFAULT ''"},
                            {"time_sks",    "datetime",                 ""},
                            {"prac_sks",    "int",                      "NOT NULL DEFAULT 0"}
                        };
                        break;
                    }
                // In CV_CHATS the int columns use DEFAULT 0 without NOT NULL, so unlike most
                // layouts here they accept NULL when it is written explicitly.
                case "CV_CHATS":
                    {
                        b = new string[,]
                        {
                            {"chat_id",     "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"base_id",     "int",                      "DEFAULT 0"},
                            {"rec_id",      "int",                      "DEFAULT 0"},
                            {"zrodlo",      "varchar(3)",               "DEFAULT ''"},
                            {"zlecenie",    "int",                      "DEFAULT 0"},
                            {"pacjent",     "int",                      "DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""},
                            {"time_rec",    "datetime",                 ""},
                            {"nadawca",     "int",                      "DEFAULT 0"},
                            {"grupa",       "varchar(3)",               "DEFAULT ''"},
                            {"adresat",     "int",                      "DEFAULT 0"},
                            {"tresc",       "text",                     ""}
                        };
                        break;
                    }
                // CV_FORM pairs time_ and prac_ columns for rej, upd and del. Its prac_ columns
                // are nullable ints that default to 0.
                case "CV_FORM":
                    {
                        b = new string[,]
                        {
                            {"form_id",     "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"baza_nr",     "int",                      "DEFAULT 0"},
                            {"baza_id",     "int",                      "DEFAULT 0"},
                            {"pozycja",     "int",                      "DEFAULT 0"},
                            {"color_id",    "int",                      "DEFAULT 0"},
                            {"nazwa",       "varchar(100)",             "DEFAULT ''"},
                            {"opis",        "text",                     ""},
                            {"status",      "varchar(3)",               "DEFAULT ''"},
                            {"time_rej",    "datetime",                 ""},
                            {"prac_rej",    "int",                      "DEFAULT 0"},
                            {"time_upd",    "datetime",                 ""},
                            {"prac_upd",    "int",                      "DEFAULT 0"},
                            {"time_del",    "datetime",                 ""},
                            {"prac_del",    "int",                      "DEFAULT 0"}
                        };
                        break;
                    }
                // CV_SZABL has the shape of CV_FORM, with pracownik in place of baza_nr and
                // baza_id and with tresc in place of opis.
                case "CV_SZABL":
                    {
                        b = new string[,]
                        {
                            {"szabl_id",    "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"pracownik",   "int",                      "DEFAULT 0"},
                            {"pozycja",     "int",                      "DEFAULT 0"},
                            {"color_id",    "int",                      "DEFAULT 0"},
                            {"nazwa",       "varchar(100)",             "DEFAULT ''"},
                            {"tresc",       "text",                     ""},
                            {"status",      "varchar(3)",               "DEFAULT ''"},
                            {"time_rej",    "datetime",                 ""},
                            {"prac_rej",    "int",                      "DEFAULT 0"},
                            {"time_upd",    "datetime",                 ""},
                            {"prac_upd",    "int",                      "DEFAULT 0"},
                            {"time_del",    "datetime",                 ""},
                            {"prac_del",    "int",                      "DEFAULT 0"}
                        };
                        break;
                    }
                // The blank lines inside this initializer only group rows and add no entries. The
                // decimal columns kredyt_1 and kredyt_2 (12,2) and rabat_t and rabat_u (7,3) are
                // compared by check_tab, so a change of precision or scale here leads to a MODIFY
                // on the next check.
                case "CV_FIRMY":
                    {
                        b = new string[,]
                        {
                            {"cv_ktr_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"kod",         "int",                      "NOT NULL DEFAULT 0"},
                            {"archiw",      "varchar(1)",               "DEFAULT ''"},
                            {"nazwa",       "varchar(60)",              "DEFAULT ''"},
                            {"nazwa_1",     "varchar(60)",              "DEFAULT ''"},
                            {"nazwa_2",     "varchar(60)",              "DEFAULT ''"},
                            {"nazwa_3",     "varchar(60)",              "DEFAULT ''"},
                            {"nazwa_4",     "varchar(60)",              "DEFAULT ''"},
                            {"nip",         "varchar(14)",              "DEFAULT ''"},

                            {"status_VAT",  "varchar(20)",              "DEFAULT ''"},
                            {"ask_date",    "datetime",                 ""},
                            {"ask_ID",      "varchar(20)",              "DEFAULT ''"},
                            {"ask_user",    "int",                      "NOT NULL DEFAULT 0"},
                            {"nip_0",       "varchar(14)",              "DEFAULT ''"},
                            {"platnik",     "int",                      "NOT NULL DEFAULT 0"},
                            {"vip",         "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_upd",    "datetime",                 ""},
                            {"prac_upd",    "int",                      "NOT NULL DEFAULT 0"},
                            {"status",      "varchar(1)",               "DEFAULT ''"},
                            {"kraj",        "varchar(3)",               "DEFAULT ''"},
                            {"status_np",   "varchar(1)",               "DEFAULT ''"},

                            {"konto_ban",   "varchar(50)",              "DEFAULT ''"},
                            {"swift_ban",   "varchar(11)",              "DEFAULT ''"},
                            {"nazwa_ban",   "varchar(100)",             "DEFAULT ''"},
                            {"konto_ok",    "varchar(20)",              "DEFAULT ''"},
                            {"konto_date",  "datetime",                 ""},
                            {"konto_ID",    "varchar(20)",              "DEFAULT ''"},

                            {"regon",       "varchar(40)",              "DEFAULT ''"},
                            {"webpage",     "varchar(200)",             "DEFAULT ''"},
                            {"forma",       "varchar(1)",               "DEFAULT ''"},
                            {"termin",      "int",                      "NOT NULL DEFAULT 0"},
                            {"kredyt_1",    "decimal(12,2)",            "NOT NULL DEFAULT 0"},
                            {"kredyt_2",    "decimal(12,2)",            "NOT NULL DEFAULT 0"},
                            {"ubezp_nal",   "varchar(1)",               "DEFAULT ''"},
                            {"rabat_t",     "decimal(7,3)",             "NOT NULL DEFAULT 0"},
                            {"kod_cen_t",   "varchar(2)",               "DEFAULT ''"},
                            {"rabat_u",     "decimal(7,3)",             "NOT NULL DEFAULT 0"},
                            {"kod_cen_u",   "varchar(2)",               "DEFAULT ''"},
                            {"info",        "text",                     ""},

                            {"time_blk",    "datetime",                 ""},
                            {"prac_blk",    "int",                      "NOT NULL DEFAULT 0"},
                            {"data_opr",    "datetime",                 ""},
                            {"system_opr",  "varchar(3)",               "DEFAULT ''"},
                            {"fakt_send",   "varchar(1)",               "DEFAULT ''"}
                        };
                        break;
                    }
                // CV_PACJENT repeats name, pesel, komorka and email columns in three groups:
                // without a suffix, with suffix 2 and with suffix 3. check_tab treats every column
                // on its own, so a width changed in one group is not carried over to the others.
                case "CV_PACJENT":
                    {
                        b = new string[,]
                        {
                            {"ktr_id",      "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"kod",         "int",                      "NOT NULL DEFAULT 0"},
                            {"archiw",      "varchar(1)",               "DEFAULT ''"},
                            {"imie",        "varchar(60)",              "DEFAULT ''"},
                            {"nazwisko",    "varchar(60)",              "DEFAULT ''"},
                            {"pesel",       "varchar(11)",              "DEFAULT ''"},
                            {"kod_poczt",   "varchar(10)",              "DEFAULT ''"},
                            {"miasto",      "varchar(60)",              "DEFAULT ''"},
                            {"adres",       "varchar(60)",              "DEFAULT ''"},
                            {"firma",       "int",                      "NOT NULL DEFAULT 0"},
                            {"platnik",     "int",                      "NOT NULL DEFAULT 0"},
                            {"data_ur",     "datetime",                 ""},
                            {"vip",         "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_upd",    "datetime",                 ""},
                            {"prac_upd",    "int",                      "NOT NULL DEFAULT 0"},
                            {"status",      "varchar(1)",               "DEFAULT ''"},
                            {"kraj",        "varchar(3)",               "DEFAULT ''"},
                            {"forma",       "varchar(1)",               "DEFAULT ''"},
                            {"termin",      "int",                      "NOT NULL DEFAULT 0"},
                            {"zgoda_A",     "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_B",     "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_C",     "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_T",     "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_S",     "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_E",     "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_P",     "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_Z1",    "varchar(1)",               "DEFAULT ''"},
                            {"zgoda_Z2",    "varchar(1)",               "DEFAULT ''"},
                            {"time_rdr",    "datetime",                 ""},
                            {"prac_rdr",    "int",                      "NOT NULL DEFAULT 0"},
                            {"komorka",     "varchar(20)",              "DEFAULT ''"},
                            {"email",       "varchar(64)",              "DEFAULT ''"},

                            {"imie2",       "varchar(60)",              "DEFAULT ''"},
                            {"nazwisko2",   "varchar(60)",              "DEFAULT ''"},
                            {"pesel2",      "varchar(11)",              "DEFAULT ''"},
                            {"komorka2",    "varchar(20)",              "DEFAULT ''"},
                            {"email2",      "varchar(64)",              "DEFAULT ''"},

                            {"imie3",       "varchar(60)",              "DEFAULT ''"},
                            {"nazwisko3",   "varchar(60)",              "DEFAULT ''"},
                            {"pesel3",      "varchar(11)",              "DEFAULT ''"},
                            {"komorka3",    "varchar(20)",              "DEFAULT ''"},
                            {"email3",      "varchar(64)",              "DEFAULT ''"},

                            {"leki",        "text",                     ""},
                            {"uczulenia",   "text",                     ""},
                            {"inne",        "text",                     ""},
                            {"info",        "text",                     ""},

                            {"time_blk",    "datetime",                 ""},
                            {"prac_blk",    "int",                      "NOT NULL DEFAULT 0"},
                            {"data_opr",    "datetime",                 ""},
                            {"system_opr",  "varchar(3)",               "DEFAULT ''"},            
                            {"pracownik",   "int",                      "NOT NULL DEFAULT 0"}      // wyznaczony do korespondencji
                        };
                        break;
                    }
                // guid, typ, rodzaj and telewizyta have an empty constraint, so they are nullable
                // with no DEFAULT ''. They are varchar, so check_tab still compares their widths.
                // varchar(36) holds a Guid in its standard hyphenated text form.
                case "CV_GRAFIK":
                    {
                        b = new string[,]
                        {
                            {"graf_id",         "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"pacjent",         "int",                      "NOT NULL DEFAULT 0"},
                            {"pracownik",       "int",                      "NOT NULL DEFAULT 0"},
                            {"stanowisko",      "int",                      "NOT NULL DEFAULT 0"},
                            {"data_start",      "datetime",                 ""},
                            {"data_stop",       "datetime",                 ""},
                            {"opis",            "text",                     ""},
                            {"guid",            "varchar(36)",              ""},
                            {"typ",             "varchar(1)",               ""},
                            {"rodzaj",          "varchar(1)",               ""},
                            {"telewizyta",      "varchar(1)",                ""},
                            {"time_rej",        "datetime",                 ""},
                            {"prac_rej",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_upd",        "datetime",                 ""},
                            {"prac_upd",        "int",                      "NOT NULL DEFAULT 0"},
                            {"status",          "varchar(3)",               "DEFAULT ''"},
                            {"time_SMS",        "datetime",                 ""},
                            {"prac_SMS",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_pot",        "datetime",                 ""},
                            {"prac_pot",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_sks",        "datetime",                 ""},
                            {"prac_sks",        "int",                      "NOT NULL DEFAULT 0"}
                        };
                        break;
                    }
                // In CV_ZLECENIA the primary key is named zlecenie. CV_ZLEC_DET, CV_ZLEC_INFO,
                // CV_MINE, CV_CHATS and CV_IMG use the same name for a plain int column.
                case "CV_ZLECENIA":
                    {
                        b = new string[,]
                        {
                            {"zlecenie",        "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"guid",            "varchar(36)",              ""},
                            {"pacjent",         "int",                      "NOT NULL DEFAULT 0"},
                            {"pracownik",       "int",                      "NOT NULL DEFAULT 0"},
                            {"stanowisko",      "int",                      "NOT NULL DEFAULT 0"},
                            {"data_start",      "datetime",                 ""},
                            {"data_stop",       "datetime",                 ""},
                            {"opis",            "text",                     ""},
                            {"time_rej",        "datetime",                 ""},
                            {"prac_rej",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_upd",        "datetime",                 ""},
                            {"prac_upd",        "int",                      "NOT NULL DEFAULT 0"},
                            {"status",          "varchar(3)",               "DEFAULT ''"},
                            {"time_SMS",        "datetime",                 ""},
                            {"prac_SMS",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_pot",        "datetime",                 ""},
                            {"prac_pot",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_sks",        "datetime",                 ""},
                            {"prac_sks",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_zak",        "datetime",                 ""},
                            {"prac_zak",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_kas",        "datetime",                 ""},
                            {"prac_kas",        "int",                      "NOT NULL DEFAULT 0"}
                        };
                        break;
                    }
                // In CV_ZLEC_DET, kod is varchar(12) with no DEFAULT, the same width as kod in
                // CV_USLUGI. cena and vat are decimal(12,2) DEFAULT 0 without NOT NULL.
                case "CV_ZLEC_DET":
                    {
                        b = new string[,]
                        {
                            {"zl_det_id",       "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"guid",            "varchar(36)",              ""},
                            {"zlecenie",        "int",                      "NOT NULL DEFAULT 0"},
                            {"kod",             "varchar(12)",              ""},
                            {"opis",            "text",                     ""},
                            {"cena",            "decimal(12,2)",            "DEFAULT 0"},
                            {"waluta",          "varchar(3)",               "DEFAULT ''"},
                            {"vat",             "decimal(12,2)",            "DEFAULT 0"},
                            {"time_rej",        "datetime",                 ""},
                            {"prac_rej",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_upd",        "datetime",                 ""},
                            {"prac_upd",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_sks",        "datetime",                 ""},
                            {"prac_sks",        "int",                      "NOT NULL DEFAULT 0"}
                        };
                        break;
                    }
                // CV_ZLEC_INFO has the columns of CV_ZLEC_DET without kod, cena, waluta and vat,
                // and its own key zl_inf_id: ten rows in all.
                case "CV_ZLEC_INFO":
                    {
                        b = new string[,]
                        {
                            {"zl_inf_id",       "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"guid",            "varchar(36)",              ""},
                            {"zlecenie",        "int",                      "NOT NULL DEFAULT 0"},
                            {"opis",            "text",                     ""},
                            {"time_rej",        "datetime",                 ""},
                            {"prac_rej",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_upd",        "datetime",                 ""},
                            {"prac_upd",        "int",                      "NOT NULL DEFAULT 0"},
                            {"time_sks",        "datetime",                 ""},
                            {"prac_sks",        "int",                      "NOT NULL DEFAULT 0"}
                        };
                        break;
                    }
                // CV_MINE has four rows, and status is a single character.
                case "CV_MINE":
                    {
                        b = new string[,]
                        {
                            {"mine_id",         "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"zlecenie",        "int",                      "DEFAULT 0"},
                            {"status",          "varchar(1)",               "DEFAULT ''"},
                            {"pracownik",       "int",                      "DEFAULT 0"}
                        };
                        break;
                    }
                // CV_USLUGI has nine rows and, unlike most layouts here, no time_ or prac_
                // columns.
                case "CV_USLUGI":
                    {
                        b = new string[,]
                        {
                            {"usl_id",          "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"kod",             "varchar(12)",              "DEFAULT ''"},
                            {"opis",            "text",                     ""},
                            {"kategoria",       "varchar(6)",               "DEFAULT ''"},
                            {"grupa",           "varchar(3)",               "DEFAULT ''"},
                            {"uwagi",           "text",                     ""},
                            {"cena",            "decimal(12,2)",            "DEFAULT 0"},
                            {"waluta",          "varchar(3)",               "DEFAULT ''"},
                            {"vat",             "decimal(12,2)",            "DEFAULT 0"}
                        };
                        break;
                    }
                // CV_KAT has three rows, and kategoria is varchar(6), the same width as kategoria
                // in CV_USLUGI.
                case "CV_KAT":
                    {
                        b = new string[,]
                        {
                            {"kat_id",          "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"kategoria",       "varchar(6)",               "DEFAULT ''"},
                            {"nazwa",           "varchar(60)",              "DEFAULT ''"}
                        };
                        break;
                    }
                // In CV_IMG, picture is mediumblob and thumb is blob, both nullable, and file_ext
                // is varchar(6).
                case "CV_IMG":
                    {
                        b = new string[,]
                        {
                            {"cv_img_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"baz_typ",     "varchar(6)",               "DEFAULT ''"},
                            {"baz_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"typ_ktr",     "varchar(10)",              "DEFAULT ''"},
                            {"ktr_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"crm_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"crd_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"zlecenie",    "int",                      "NOT NULL DEFAULT 0"},
                            {"pacjent",     "int",                      "NOT NULL DEFAULT 0"},
                            {"pracownik",   "int",                      "NOT NULL DEFAULT 0"},
                            {"deleted",     "varchar(3)",               "DEFAULT ''"},
                            {"prac_del",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_del",    "datetime",                 ""},
                            {"opis",        "varchar(100)",             "DEFAULT ''"},
                            {"nazwa",       "varchar(120)",             "DEFAULT ''"},
                            {"picture",     "mediumblob",               ""},
                            {"thumb",       "blob",                     ""},
                            {"file_ext",    "varchar(6)",               "DEFAULT ''"},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""}
                        };
                        break;
                    }
                // CV_IMG2 is identical to CV_IMG3. It differs from CV_IMG only in picture
                // (longblob NOT NULL), thumb (blob NOT NULL) and file_ext (varchar(10)). check_tab
                // compares only varchar and decimal types, so on an existing table it would widen
                // file_ext but leave the blob types and NOT NULL as they are.
                case "CV_IMG2":
                    {
                        b = new string[,]
                        {
                            {"cv_img_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"baz_typ",     "varchar(6)",               "DEFAULT ''"},
                            {"baz_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"typ_ktr",     "varchar(10)",              "DEFAULT ''"},
                            {"ktr_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"crm_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"crd_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"zlecenie",    "int",                      "NOT NULL DEFAULT 0"},
                            {"pacjent",     "int",                      "NOT NULL DEFAULT 0"},
                            {"pracownik",   "int",                      "NOT NULL DEFAULT 0"},
                            {"deleted",     "varchar(3)",               "DEFAULT ''"},
                            {"prac_del",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_del",    "datetime",                 ""},
                            {"opis",        "varchar(100)",             "DEFAULT ''"},
                            {"nazwa",       "varchar(120)",             "DEFAULT ''"},
                            {"picture",     "longblob",                 "NOT NULL"},
                            {"thumb",       "blob",                     "NOT NULL"},
                            {"file_ext",    "varchar(10)",              "DEFAULT ''"},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""}
                        };
                        break;
                    }
                // CV_IMG3 has the same rows as CV_IMG2 and is a separate case so that each table
                // name resolves on its own.
                case "CV_IMG3":
                    {
                        b = new string[,]
                        {
                            {"cv_img_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"baz_typ",     "varchar(6)",               "DEFAULT ''"},
                            {"baz_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"typ_ktr",     "varchar(10)",              "DEFAULT ''"},
                            {"ktr_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"crm_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"crd_id",      "int",                      "NOT NULL DEFAULT 0"},
                            {"zlecenie",    "int",                      "NOT NULL DEFAULT 0"},
                            {"pacjent",     "int",                      "NOT NULL DEFAULT 0"},
                            {"pracownik",   "int",                      "NOT NULL DEFAULT 0"},
                            {"deleted",     "varchar(3)",               "DEFAULT ''"},
                            {"prac_del",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_del",    "datetime",                 ""},
                            {"opis",        "varchar(100)",             "DEFAULT ''"},
                            {"nazwa",       "varchar(120)",             "DEFAULT ''"},
                            {"picture",     "longblob",                 "NOT NULL"},
                            {"thumb",       "blob",                     "NOT NULL"},
                            {"file_ext",    "varchar(10)",              "DEFAULT ''"},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""}
                        };
                        break;
                    }

                // CV_TBK has nine rows. The comma after the last row is allowed in C# array
                // initializers and adds no row. The five kurs_ columns are decimal(14,6), so
                // check_tab catches a change of precision or scale.
                case "CV_TBK":
                    {
                        b = new string[,]
                        {
                            {"cv_tbk_id",   "int",                  "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"waluta",      "varchar(3)",           "DEFAULT ''"},
                            {"data",        "datetime",             ""},
                            {"tabela",      "varchar(15)",          "DEFAULT ''"},
                            {"kurs_kp",     "decimal(14,6)",        "NOT NULL DEFAULT 0"},
                            {"kurs_sp",     "decimal(14,6)",        "NOT NULL DEFAULT 0"},
                            {"kurs_kd",     "decimal(14,6)",        "NOT NULL DEFAULT 0"},
                            {"kurs_sd",     "decimal(14,6)",        "NOT NULL DEFAULT 0"},
                            {"kurs_sr",     "decimal(14,6)",        "NOT NULL DEFAULT 0"},
                        };
                        break;
                    }
                // ses_time is stored as varchar(24) text rather than datetime, so check_tab
                // compares its width like any varchar. upo_xml is mediumtext, which is not
                // compared.
                case "KSF_SESSION":
                    {
                        b = new string[,]
                        {
                            {"ks_ses_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"system_src",  "varchar(3)",               "DEFAULT ''"},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""},
                            {"time_stop",   "datetime",                 ""},
                            {"ref_num",     "varchar(50)",              "DEFAULT ''"},
                            {"ses_token",   "varchar(100)",             "DEFAULT ''"},
                            {"ses_time",    "varchar(24)",              "DEFAULT ''"},
                            {"upo_xml",     "mediumtext",               ""}
                        };
                        break;
                    }
                // ks_ses_id is a plain int column with the same name as KSF_SESSION's key. The
                // third field carries only NULL, DEFAULT and key text, so no foreign key is
                // declared.
                case "KSF_FAKTURY":
                    {
                        b = new string[,]
                        {
                            {"ks_fak_id",   "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"ks_ses_id",   "int",                      "NOT NULL DEFAULT 0"},
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""},
                            {"ksf_fak_num", "varchar(50)",              "DEFAULT ''"},
                            {"ksf_fak_time","varchar(24)",              "DEFAULT ''"},
                            {"fak_ref_num", "varchar(50)",              "DEFAULT ''"},
                            {"fak_org_num", "varchar(30)",              "DEFAULT ''"},
                            {"fak_xml",     "mediumtext",               ""},
                            {"typ_fakt",    "varchar(1)",               "DEFAULT ''"},         // Z/W
                            {"system",      "varchar(3)",               "DEFAULT ''"},
                            {"fak_id",      "int",                      "NOT NULL DEFAULT 0"}   // id CV_KASA
                        };
                        break;
                    }
                // CRD_DOKS has the most id columns of any layout here: fak_id, est_id, ks_fak_id
                // and ks_ses_id. All are plain int NOT NULL DEFAULT 0, and nothing in the row text
                // declares a foreign key.
                case "CRD_DOKS":
                    {
                        b = new string[,]
                        {
                            {"crd_id",      "int",                      "NOT NULL AUTO_INCREMENT PRIMARY KEY"},
                            {"data_wpl",    "datetime",                 ""},
                            {"dokument",    "varchar(60)",              "DEFAULT ''"},
                            {"z_dnia",      "datetime",                 ""},
                            {"opis",        "varchar(100)",             "DEFAULT ''"},
                            {"typ_zak",     "int",                      "NOT NULL DEFAULT 0"},
                            {"kontrahent",  "int",                      "NOT NULL DEFAULT 0"},
                            {"typ_ktr",     "varchar(1)",               "DEFAULT ''"},
                            {"wartosc",     "decimal(12,2)",            "DEFAULT 0"},
                            {"vat",         "decimal(12,2)",            "DEFAULT 0"},
                            {"waluta",      "varchar(3)",               "DEFAULT ''"},
                            {"uwagi",       "mediumtext",               ""},
                            {"termin",      "datetime",                 ""},
                            {"forma",       "varchar(1)",               "DEFAULT ''"},
                            {"kat_1",       "varchar(7)",               "DEFAULT ''"},
                            {"kat_2",       "varchar(7)",               "DEFAULT ''"},
                            {"kanal",       "varchar(1)",               "DEFAULT ''"},
                            {"zlecenie",    "int",                      "NOT NULL DEFAULT 0"},
                            {"source",      "varchar(3)",               "DEFAULT ''"},
                            {"target",      "varchar(3)",               "DEFAULT ''"},
                            {"fak_id",      "int",                      "NOT NULL DEFAULT 0"},          // id CV_KASA
                            {"est_id",      "int",                      "NOT NULL DEFAULT 0"},          // id CV_ESTIMA
                            {"ks_fak_id",   "int",                      "NOT NULL DEFAULT 0"},          // id KSF_FAKTURY
                            {"ks_ses_id",   "int",                      "NOT NULL DEFAULT 0"},          // id KSF_SESSION
                            {"prac_rej",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_rej",    "datetime",                 ""},
                            {"prac_upd",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_upd",    "datetime",                 ""},
                            {"pracownik",   "int",                      "NOT NULL DEFAULT 0"},
                            {"prac_bis",    "int",                      "NOT NULL DEFAULT 0"},
                            {"prac_akc",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_akc",    "datetime",                 ""},
                            {"prac_arc",    "int",                      "NOT NULL DEFAULT 0"},
                            {"time_arc",    "datetime",                 ""}
                        };
                        break;
                    }


            }

            // Null when no case matched; otherwise the array built on this call.
            return b;
        }
        /// <summary>
        /// Returns the names of the tables visible through con_s, read from the single column of
        /// SHOW TABLES in the order the server sends them. Any exception, including a failed Open,
        /// is swallowed. The caller then gets an empty list, or the names read so far if the
        /// failure happens mid-read. An empty result therefore does not tell an empty database from
        /// an unreachable one.
        /// </summary>
        public static List<string> tb_baz(string con_s)
        {
            DataTable dtl = new DataTable();
            List<string> imies = new List<String>();
            MySqlConnection conn = new MySqlConnection(con_s);
            // SHOW TABLES lists the tables of the database chosen in the connection string, one
            // name per row.
            string sql = "SHOW TABLES";
            // Open, the query and the reads share one try block, so anything that throws inside it
            // ends the loop and leaves imies as far as it got.
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    // ToString keeps each name as the server reports it, and no case folding is
                    // done here.
                    imies.Add(rdr[0].ToString());
                }
                rdr.Close();
                rdr.Dispose();
                conn.Close();
            }
            catch { }
            // Returned even after a swallowed exception, so the result is never null.
            return imies;
        }
        /// <summary>
        /// Builds and runs one CREATE TABLE for naz from pola_of's rows, with columns in array
        /// order and the InnoDB, utf8 and utf8_polish_ci options at the end. naz must be a name
        /// pola_of knows; otherwise dd is null and dd.Length throws a NullReferenceException before
        /// any SQL is built. Nothing here checks whether the table already exists, and do_sql is
        /// called with false as its third argument.
        /// </summary>
        public static void make_tab(string cs, string naz)
        {
            string[,] dd = pola_of(naz);
            // For CV_VER the loop yields "CREATE TABLE CV_VER (cv_ver_id int NOT NULL
            // AUTO_INCREMENT PRIMARY KEY, wersja varchar(10) DEFAULT '', time_rej datetime )
            // ENGINE=InnoDB ...". An empty third field leaves only an extra space before the
            // closing parenthesis.
            string sql = "CREATE TABLE " + naz + " (";
            // pust stays true only when the array has no rows, which keeps an unfinished "CREATE
            // TABLE x (" from being sent. Every case in pola_of has rows, so for a known name the
            // statement is always run.
            bool pust = true;
            // Length of a two-dimensional array counts every element, so Length / 3 is the row
            // count: 9 / 3 = 3 for CV_VER.
            for (int j = 0; j < dd.Length / 3; j++)
            {
                string nn = dd[j, 0];      //nazwa pola
                string pp = dd[j, 1];      //format
                string si = dd[j, 2];      //typ
                // Each row becomes "name type constraint", for example "kod int NOT NULL DEFAULT
                // 0".
                sql += nn + " " + pp + " " + si;
                // The last row closes the column list and adds the table options. Every earlier
                // row gets the ", " separator, so no trailing comma reaches the server.
                if (j == (dd.Length / 3) - 1) { sql += ")"; sql += " ENGINE=InnoDB DEFAULT CHARSET=utf8 COLLATE=utf8_polish_ci "; } else { sql += ", "; }
                pust = false;
            }
            if (!pust)
            {
                // do_sql's return value is dropped, so make_tab reports nothing back to its
                // caller.
                do_sql(cs, sql, false);
            }
        }
        /// <summary>
        /// Brings an existing table into line with pola_of. Each expected column missing from the
        /// live table is added, and each live varchar or decimal column whose type text differs is
        /// modified to the expected type and constraint. Other type differences (int widths,
        /// bigint, text, blob, datetime), constraint-only differences and column order are left as
        /// they are. inf shows progress when it is not null. As in make_tab, an unknown naz throws
        /// at pp.Length.
        /// </summary>
        public static int check_tab(string cs, string naz, Label inf)
        {
            int war = 0;
            // Holds the outcome of the most recent ALTER; it stays 0 when every column already
            // matches.
            int result = 0;
            // Live columns as {name, type} pairs. The list is empty if the table does not exist or
            // the query fails, and then every expected column counts as missing and an ADD is
            // tried for each.
            List<string[]> dd = tb_fields(cs, naz);
            string[,] pp = pola_of(naz);

            // One pass per expected row. The inner loop is a linear search, so the work is
            // expected rows times live columns.
            for (int j = 0; j < pp.Length / 3; j++)
            {
                // Only the name is trimmed. ff and si are used exactly as written in pola_of, both
                // in the comparison and in the ALTER text.
                string nn = pp[j, 0].Trim();      //nazwa pola
                string ff = pp[j, 1];      //format
                string si = pp[j, 2];      //typ

                // Both flags are reset for each expected row. znalezione means a live column with
                // this name exists; aktualizuj means it exists and its varchar or decimal type
                // differs.
                bool znalezione = false;
                bool aktualizuj = false;
                for (int k = 0; k < dd.Count; k++)
                {
                    string daz = dd[k][0];
                    string dp = dd[k][1];
                    // Names match case-insensitively and ignore surrounding spaces on the live
                    // name. Types below are compared case-insensitively too, so "VARCHAR(40)" and
                    // "varchar(40)" count as equal.
                    if (daz.ToUpper().Trim() == nn.ToUpper())
                    {
                        znalezione = true;
                        // Only live types containing VARCHAR qualify here, and any difference
                        // counts, narrowing included. For example, live "varchar(20)" against
                        // expected "varchar(3)" for CV_PRA_DAYS.status gives "ALTER TABLE
                        // CV_PRA_DAYS MODIFY status varchar(3) DEFAULT '';".
                        if (dp.ToUpper().Contains("VARCHAR") && dp.ToUpper() != ff.ToUpper())
                        {
                            aktualizuj = true;
                            break;
                        }

                        // The same rule applies to DECIMAL, on the full type text. Live
                        // "decimal(12,2)" against expected "decimal(14,6)" triggers a MODIFY, so
                        // precision and scale both count.
                        if (dp.ToUpper().Contains("DECIMAL") && dp.ToUpper() != ff.ToUpper())
                        {
                            aktualizuj = true;
                            break;
                        }
                        // A matched name with any other type, or with an equal type, ends the
                        // search and changes nothing.
                        break;
                    }
                }
                // Each expected column produces at most one statement: ADD when it is absent,
                // MODIFY when it is present with a differing varchar or decimal type, and nothing
                // otherwise.
                string pytanie = "";
                if (!znalezione)
                {
                    if (inf != null)
                    {
                        // The capitalised message marks an ADD. Refresh repaints the label at once
                        // instead of waiting for the next paint message, so the text appears
                        // before the ALTER runs.
                        inf.Text = "Aktualizacja: " + naz;
                        inf.Refresh();
                    }
                    // ADD without FIRST or AFTER places the column at the end of the table, so it
                    // can sit in a different position than in a table built by make_tab. A NOT
                    // NULL DEFAULT 0 constraint fills existing rows with 0; an empty constraint
                    // leaves them NULL.
                    pytanie = "ALTER TABLE " + naz + " ADD " + nn + " " + ff + " " + si + ";";
                    // result is overwritten by each call, so only the last ALTER's outcome is
                    // returned and earlier outcomes are not kept.
                    result = do_sql(cs, pytanie, true);
                }
                else if (aktualizuj)
                {
                    if (inf != null)
                    {
                        // The lower-case message marks a MODIFY, as opposed to the capitalised
                        // text shown for an ADD.
                        inf.Text = "aktualizacja: " + naz;
                        inf.Refresh();
                    }
                    // MODIFY restates the whole column definition, so the constraint text from
                    // pola_of is applied together with the new type.
                    pytanie = "ALTER TABLE "+naz+" MODIFY "+nn+" "+ff+" "+si+";";
                    result = do_sql(cs, pytanie, true);
                }
            }
            if (war == -101) result = war;
            // A return of 0 means either that nothing was changed or that the last do_sql returned
            // 0. The number of statements run is not reported.
            return result;
        }
        /// <summary>
        /// Reads SHOW FULL COLUMNS for tb_naz and keeps, for each column, the first two result
        /// fields, which in MySQL's output are Field and Type, for example {"email",
        /// "varchar(64)"}. Exceptions are swallowed. A missing table or a failed connection gives
        /// an empty list, and a failure mid-read gives the pairs read so far.
        /// </summary>
        private static List<string[]> tb_fields(string con_s, string tb_naz)
        {
            List<string[]> imies = new List<string[]>();
            MySqlConnection conn = new MySqlConnection(con_s);
            // tb_naz is added to the statement exactly as given.
            string sql = "SHOW FULL COLUMNS FROM " + tb_naz;
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                MySqlDataReader rdr = cmd.ExecuteReader();

                int n = rdr.FieldCount;
                while (rdr.Read())
                {
                    // Each row gets a new two-element array. ToString turns a DBNull into ""
                    // rather than throwing.
                    string[] nn = new string[2] { "", "" };
                    nn[0] = rdr[0].ToString();
                    nn[1] = rdr[1].ToString();
                    imies.Add(nn);
                }
                conn.Close();
            }
            catch { }
            // Returned even after a swallowed exception, so check_tab always gets a list, possibly
            // an empty one.
            return imies;
        }
    }
}

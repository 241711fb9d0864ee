/*
 * Manages the employee records shown in grid1 and held in the in-memory table tb_prac, and keeps
 * them in step with the MySQL table CV_PRA. Selecting a grid row copies that employee into the
 * edit fields, decrypts the stored secrets and locks the fields. bt_kor then unlocks them, or in
 * edit mode loads a photo and a signature image as Base64 text. bt_new either blanks the form for
 * a new employee or saves the fields with an INSERT or an UPDATE, and then mirrors the same values
 * into tb_prac. The handlers share form state: k_im.ReadOnly tells view mode from edit mode,
 * akt_prac holds the employee code (999999 means a new record), akt_prac_id holds the database row
 * id, and the akt_* image fields carry the picked files until the next save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MySql.Data.MySqlClient;



namespace TALTAREL
{
    public partial class form_prc : Form
    {
        /// <summary>
        /// Does one of two jobs, chosen by k_im.ReadOnly. In view mode it fetches the next free
        /// code and blanks every field for a new employee. In edit mode it validates the fields and
        /// writes them to CV_PRA, as an INSERT when akt_prac is the 999999 sentinel and as an
        /// UPDATE keyed by akt_prac_id otherwise. After a successful write it changes tb_prac the
        /// same way, so the grid matches the database without a reload.
        /// </summary>
        void bt_new_Click(object sender, EventArgs e)
        {
            // A single timestamp taken at the start of the save and written to both time_rej and
            // time_upd, so a new row gets identical registration and update times.
            DateTime da = DateTime.Now;
            String com = "";
            Boolean res = true;
            int i_kod = 0;
            DataRow ro;

            // cs is the connection string. Each click opens its own connection and closes it at
            // the end of the method; the early returns below leave before that point.
            MySqlConnection conn = new MySqlConnection(cs);
            try
            {
                // A failed Open is caught so the user sees a message instead of an exception, and
                // the handler stops.
                conn.Open();
            }
            catch
            {
                MessageBox.Show("Brak dostępu do bazy danych...", "Sprawdź połączenie z internetem...");
                return;
            }
            if (conn.State != ConnectionState.Open)
            {
                MessageBox.Show("Brak dostępu do bazy danych...", "Sprawdź połączenie z internetem...");
            }
            else if (k_im.ReadOnly)  // dodaj nowy
            {
                // The highest existing code is read from the database, not from tb_prac, so rows
                // not loaded into the grid still count.
                com = "SELECT MAX(kod) FROM CV_PRA";
                MySqlCommand comm = new MySqlCommand(com, conn);
                i_kod = -1;
                try
                {
                    // On an empty table MAX returns NULL, and converting DBNull throws. The catch
                    // leaves i_kod at -1, so the check below shows the message and stops.
                    i_kod = Convert.ToInt32(comm.ExecuteScalar());
                }
                catch { };
                // -1 is the marker for a failed read. Any real maximum, including 0, lets the form
                // carry on.
                if (i_kod < 0)
                {
                    MessageBox.Show("Nie udało się pobrać kodu pracownika...", "Sprawdź połączenie z internetem...");
                    return;
                }
                lab_rej.Text = "";
                // 999999 marks the form as holding a new employee. The save branch tests for this
                // value to choose INSERT over UPDATE, and grid1_RowEnter overwrites it when a row
                // is selected.
                akt_prac = 999999;
                // Proposes the next code. For example, a maximum of 41 fills the field with 42.
                // The field stays editable, so the user may change it, and the duplicate check at
                // save time covers that case.
                k_kod.Text = (i_kod + 1).ToString();
                k_im.Text = "";
                k_naz.Text = "";
                k_tel.Text = "";
                k_kom.Text = "";
                k_mac_imei.Text = "";
                k_em.Text = "";
                k_emp.Text = "";
                k_log.Text = "";
                k_has.Text = "";
                k_uwg.Text = "";
                // Shows DateTime.MinValue as the blank birth date. The save branch parses it back,
                // and a parse failure also falls back to MinValue.
                k_ur.Text = DateTime.MinValue.ToShortDateString();
                // The folder defaults to the drive root, matching the fallback used for an empty
                // folder when saving or loading.
                k_folder.Text = "c:\\";
                k_ksef.Text = "";
                k_graf.Text = "";
                k_ilm.Text = "";
                tb_spec.Text = "";
                tb_upr.Text = "";
                rt_info.Text = "";
                tb_pesel.Text = "";
                tb_nip.Text = "";
                tb_us.Text = "";
                tb_nfz.Text = "";
                ch_admin.Checked = false;
                ch_nad.Checked = false;
                ch_rec.Checked = false;
                ch_lek.Checked = false;
                ch_pie.Checked = false;
                ch_k.Checked = false;
                ch_g.Checked = false;
                ch_cv_img.Checked = false;
                tb_kass.Text = "";
                // Resets the picked-image state so a previous employee's photo or signature is not
                // saved with the new record. akt_l64 and akt_l64f are the Base64 strings that
                // actually reach the database.
                akt_bytes = new byte[] { 0x20 };
                akt_ext = "";
                akt_size = 0;
                akt_l64 = "";
                akt_l64f = "";
                pcb.Image = null;
                pcf.Image = null;
                // Unlocks the fields. k_im is now writable, so the next bt_new click takes the
                // save branch.
                pola_ro(false);
                k_im.Select();
            }
            else  // "koryguj"
            {
                i_kod = 0;
                try
                {
                    // A code that is not numeric leaves i_kod at 0, and the record is then saved
                    // or checked with code 0.
                    i_kod = Convert.ToInt32(k_kod.Text.Trim());
                }
                catch { };

                // Every free-text field is trimmed, has single quotes turned into backticks and
                // has backslashes turned into slashes before it is stored, even though the SQL
                // below uses parameters.
                String im2 = k_im.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String naz2 = k_naz.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String tel = k_tel.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String kom = k_kom.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String mac = k_mac_imei.Text.Trim().Replace("'", "`").Replace("\\", "/");
                // smart_perm is stored as "T" when checked and as an empty string otherwise,
                // unlike the role flags below, which use "T"/"N".
                String cv = ch_cv_img.Checked ? "T" : "";
                String em = k_em.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String empass = k_emp.Text.Trim().Replace("'", "`").Replace("\\", "/");
                // The e-mail password is stored encrypted with test_bazy.Encrypt. grid1_RowEnter
                // decrypts it with the same key string, so both places must change together.
                empass = test_bazy.Encrypt(empass, true, "4321");
                // Logins are stored upper-cased, so "jkowal" and "JKOWAL" end up as the same
                // value.
                String login = k_log.Text.Trim().ToUpper().Replace("'", "`").Replace("\\", "/");
                // The login password is only trimmed, not character-replaced, so it is encrypted
                // exactly as typed.
                String haslo = k_has.Text.Trim();
                String inf = rt_info.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String specj = tb_spec.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String uprawn = tb_upr.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String kod_us = tb_us.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String kod_nfz = tb_nfz.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String pesel = tb_pesel.Text.Trim().Replace("'", "`").Replace("\\", "/");
                String nip = tb_nip.Text.Trim().Replace("'", "`").Replace("\\", "/");
                int iROz = 0;
                try
                {
                    // ToInt16 limits this value to the short range. Text such as "40000", or an
                    // empty field, throws and leaves 0.
                    iROz = Convert.ToInt16(k_graf.Text);
                }
                catch { };
                // 15 is the fallback when the field is empty or not numeric.
                int iROdl = 15;
                try
                {
                    iROdl = Convert.ToInt32(k_ilm.Text);
                }
                catch { };
                int iROhas = 0;
                try
                {
                    // The minimum password length comes from the settings row rek_par1. A missing
                    // or non-numeric value leaves 0, which turns the length check off.
                    iROhas = Convert.ToInt32(rek_par1["has_dl"]);    // DL
                }
                catch { };
                // The length rule skips an empty password and the literal "admin". For example,
                // with has_dl = 8 the password "abc12" (5 characters) is rejected, while "" and
                // "admin" are accepted.
                if (haslo.Length < iROhas && haslo.Length != 0 && haslo!="admin")
                {
                    MessageBox.Show("Hasło musi mieć co najmniej: "+iROhas.ToString()+" znaków", "Zbyt krótkie hasło...");
                    return;
                }
                // Encrypted only after the length check, because the check must see the plain
                // text. It uses a different key string from the e-mail password, and
                // grid1_RowEnter uses the matching one.
                haslo = test_bazy.Encrypt(haslo, true, "1234");
                String admin = ch_admin.Checked ? "T" : "N";
                String status = "";
                String uw = k_uwg.Text.Trim().Replace("'", "`").Replace("\\", "/");
                // Backslashes are kept here because the value is a path. Only single quotes are
                // replaced.
                String folder = k_folder.Text.Trim().Replace("'", "`");
                if (folder.Length == 0)
                    folder = "c:\\";
                String ksef = k_ksef.Text.Trim();
                // The token is encrypted with the same key string as the login password, and
                // grid1_RowEnter decrypts it the same way.
                ksef = test_bazy.Encrypt(ksef, true, "1234");

                String nadzor = ch_nad.Checked ? "T" : "N";
                String lekarz = ch_lek.Checked ? "T" : "N";
                String pielegniarka = ch_pie.Checked ? "T" : "N";
                String recepcja = ch_rec.Checked ? "T" : "N";
                String kasjer = ch_k.Checked ? "T" : "N";
                String ksiegowy = ch_g.Checked ? "T" : "N";
                DateTime dur = DateTime.MinValue;
                try
                {
                    // A date that cannot be parsed is stored as DateTime.MinValue and is not
                    // rejected.
                    dur = Convert.ToDateTime(k_ur.Text);
                }
                catch { }
                String kasy = tb_kass.Text.Trim().Replace("'", "`").Replace("\\", "/");

                // First name and surname are the only required fields. Each failure focuses the
                // missing field and returns, and the form stays in edit mode.
                if (im2.Length < 1)
                {
                    MessageBox.Show("Nie możesz wprowadzić pracownika bez imienia.", "Nic z tego...");
                    k_im.Select();
                    return;
                }
                if (naz2.Length == 0)
                {
                    MessageBox.Show("Musisz podać nazwisko pracownika...");
                    k_naz.Select();
                    return;
                }
                // 999999 is set only by the "new" branch above, so this branch runs for a record
                // that is not yet in the database.
                if (akt_prac == 999999)  // dodawanie prac. na żądanie
                {
                    // The duplicate check looks only at tb_prac, the rows loaded into the grid.
                    // For example, if code 42 already belongs to a loaded row, that row's surname
                    // is shown and nothing is written.
                    DataRow[] drow = tb_prac.Select("kod=" + i_kod.ToString());
                    if (drow.Length != 0)
                    {
                        String s = drow[0]["nazwisko"].ToString();
                        MessageBox.Show("Podany kod ma już pracownik (" + s.Trim() + "}");
                        grid1.Select();
                    }
                    else
                    {

                        da = DateTime.Now;
                        // Column list and parameter list must stay in the same order and count.
                        // cv_pra_id is left out because the database assigns it.
                        com = "INSERT INTO CV_PRA (kod, imie, nazwisko, telefon, komorka, mac_imei, smart_perm, email, password,";
                        com += " login, haslo, admin, status, time_rej, time_upd, ";
                        com += "uwagi, nadzor, recepcja, kasjer, ksiegowy, lekarz, pielegniarka, ";
                        com += "data_ur, folder, kasy, grafik, graf_czas, ";
                        com += "picture, file_ext, file_size, faksymile, ksef_token, user_info, specjalnosc, uprawnienia, kod_us, kod_nfz, pesel, nip)";
                        com = com + " VALUES (@kod, @imie, @nazwisko, @telefon, @komorka, @mac_imei, @smart_perm, @email, @password,";
                        com = com + " @login, @haslo, @admin, @status, @time_rej, @time_upd, ";
                        com = com + "@uwagi, @nadzor, @recepcja, @kasjer, @ksiegowy, @lekarz, @pielegniarka, ";
                        com = com + "@data_ur, @folder, @kasy, @grafik, @graf_czas, ";
                        com = com + "@picture, @file_ext, @file_size, @faksymile, @ksef_token, @user_info, ";
                        com += "@specjalnosc, @uprawnienia, @kod_us, @kod_nfz, @pesel, @nip)";

                        // Reset so that a failed insert cannot leave a previous employee's id in
                        // akt_prac_id.
                        akt_prac_id = 0;
                        MySqlCommand commx = new MySqlCommand(com, conn);
                        commx.Parameters.AddWithValue("@kod", i_kod);
                        commx.Parameters.AddWithValue("@imie", im2);
                        commx.Parameters.AddWithValue("@nazwisko", naz2);
                        commx.Parameters.AddWithValue("@telefon", tel);
                        commx.Parameters.AddWithValue("@komorka", kom);
                        commx.Parameters.AddWithValue("@mac_imei", mac);
                        commx.Parameters.AddWithValue("@smart_perm", cv);
                        commx.Parameters.AddWithValue("@email", em);
                        commx.Parameters.AddWithValue("@password", empass);
                        commx.Parameters.AddWithValue("@login", login);
                        commx.Parameters.AddWithValue("@haslo", haslo);
                        commx.Parameters.AddWithValue("@admin", admin);
                        commx.Parameters.AddWithValue("@status", status);
                        commx.Parameters.AddWithValue("@time_rej", da);
                        commx.Parameters.AddWithValue("@time_upd", da);
                        commx.Parameters.AddWithValue("@uwagi", uw);
                        commx.Parameters.AddWithValue("@nadzor", nadzor);
                        commx.Parameters.AddWithValue("@recepcja", recepcja);
                        commx.Parameters.AddWithValue("@kasjer", kasjer);
                        commx.Parameters.AddWithValue("@ksiegowy", ksiegowy);
                        commx.Parameters.AddWithValue("@lekarz", lekarz);
                        commx.Parameters.AddWithValue("@pielegniarka", pielegniarka);
                        commx.Parameters.AddWithValue("@data_ur", dur);
                        commx.Parameters.AddWithValue("@folder", folder);
                        commx.Parameters.AddWithValue("@kasy", kasy);
                        commx.Parameters.AddWithValue("@grafik", iROz);
                        commx.Parameters.AddWithValue("@graf_czas", iROdl);
                        commx.Parameters.AddWithValue("@picture", akt_l64);
                        commx.Parameters.AddWithValue("@file_ext", akt_ext);
                        commx.Parameters.AddWithValue("@file_size", akt_size);
                        commx.Parameters.AddWithValue("@faksymile", akt_l64f);
                        commx.Parameters.AddWithValue("@ksef_token", ksef);
                        commx.Parameters.AddWithValue("@user_info", inf);
                        commx.Parameters.AddWithValue("@specjalnosc", specj);
                        commx.Parameters.AddWithValue("@uprawnienia", uprawn);
                        commx.Parameters.AddWithValue("@kod_us", kod_us);
                        commx.Parameters.AddWithValue("@kod_nfz", kod_nfz);
                        commx.Parameters.AddWithValue("@pesel", pesel);
                        commx.Parameters.AddWithValue("@nip", nip);

                        try
                        {
                            commx.ExecuteNonQuery();
                            akt_prac_id = (int)commx.LastInsertedId;
                        }
                        catch (Exception ex)
                        {
                            res = false;
                            MessageBox.Show(ex.Message, "Nie udało się zapisać danych pracownika...");
                        }

                        // res is false only after a failed ExecuteNonQuery. In that case tb_prac
                        // is left untouched, so the grid never shows a row that is not in the
                        // database.
                        if (res)  // jest ok
                        {
                            // Builds the local copy from the same variables that were sent to the
                            // database, using the already encrypted secrets, so grid1_RowEnter can
                            // decrypt them the same way it decrypts loaded rows.
                            ro = tb_prac.NewRow();
                            ro["kod"] = i_kod;
                            ro["imie"] = im2;
                            ro["nazwisko"] = naz2;
                            ro["telefon"] = tel;
                            ro["komorka"] = kom;
                            ro["mac_imei"] = mac;
                            ro["smart_perm"] = cv;
                            ro["email"] = em;
                            ro["password"] = empass;
                            ro["login"] = login;
                            ro["haslo"] = haslo;
                            ro["status"] = status;
                            ro["admin"] = admin;
                            ro["lekarz"] = lekarz;
                            ro["pielegniarka"] = pielegniarka;
                            ro["grafik"] = iROz;
                            ro["graf_czas"] = iROdl;
                            ro["time_rej"] = da;
                            ro["time_upd"] = da;
                            ro["uwagi"] = uw;
                            ro["nadzor"] = nadzor;
                            ro["recepcja"] = recepcja;
                            ro["kasjer"] = kasjer;
                            ro["ksiegowy"] = ksiegowy;
                            ro["data_ur"] = dur;
                            ro["folder"] = folder;
                            ro["cv_pra_id"] = akt_prac_id;
                            ro["kasy"] = kasy;
                            ro["ksef_token"] = ksef;
                            ro["user_info"] = inf;
                            ro["specjalnosc"] = specj;
                            ro["uprawnienia"] = uprawn;
                            ro["kod_us"] = kod_us;
                            ro["kod_nfz"] = kod_nfz;
                            ro["pesel"] = pesel;
                            ro["nip"] = nip;
                            tb_prac.Rows.Add(ro);
                            // AcceptChanges marks the new row as unchanged, so tb_prac holds no
                            // pending changes.
                            tb_prac.AcceptChanges();

                        }


                    }
                }
                else // korekta
                {
                    // Excludes the employee being edited by its row id, so keeping one's own code
                    // is allowed and only a clash with another loaded employee is reported.
                    DataRow[] drow = tb_prac.Select("kod=" + i_kod.ToString()+" AND cv_pra_id<>"+akt_prac_id.ToString());
                    if (drow.Length != 0)
                    {
                        String s = drow[0]["nazwisko"].ToString();
                        MessageBox.Show("Podany kod ma już pracownik (" + s.Trim() + "}");
                        grid1.Select();
                    }
                    else
                    {
                        // Every editable column is overwritten, including picture and faksymile.
                        // The akt_* values set by the last row selection or image pick are written
                        // back as they are.
                        com = "UPDATE CV_PRA SET kod=@kod, ";
                        com = com + "imie=@imie, smart_perm=@smart_perm, nazwisko=@nazwisko, telefon=@telefon, komorka=@komorka, mac_imei=@mac_imei, email=@email, password=@password, login=@login, haslo=@haslo, admin=@admin, time_upd=@time_upd, ";
                        com = com + "nadzor=@nadzor, ";
                        com = com + "recepcja=@recepcja, ";
                        com = com + "kasjer=@kasjer, ";
                        com = com + "ksiegowy=@ksiegowy, ";
                        com = com + "lekarz=@lekarz, ";
                        com = com + "pielegniarka=@pielegniarka, ";
                        com = com + "grafik=@grafik, ";
                        com = com + "graf_czas=@graf_czas, ";
                        com = com + "specjalnosc=@specjalnosc, ";
                        com = com + "uprawnienia=@uprawnienia, ";
                        com = com + "kod_us=@kod_us, ";
                        com = com + "kod_nfz=@kod_nfz, ";
                        com = com + "pesel=@pesel, ";
                        com = com + "nip=@nip, ";
                        com = com + "kasy=@kasy, ";
                        com = com + "data_ur=@data_ur, ";
                        com = com + "folder=@folder, ";
                        com = com + "ksef_token=@ksef_token, ";
                        com = com + "user_info=@user_info, ";
                        com = com + "picture=@picture, ";
                        com = com + "faksymile=@faksymile, ";
                        com = com + "file_ext=@file_ext, ";
                        com = com + "file_size=@file_size, ";
                        com = com + "uwagi=@uwagi ";
                        // The row is identified by cv_pra_id, not by kod, so the employee's code
                        // itself can be changed by this statement.
                        com = com + "WHERE cv_pra_id=@cv_pra_id";
                        MySqlCommand commx = new MySqlCommand(com, conn);
                        commx.Parameters.AddWithValue("@kod", i_kod);
                        commx.Parameters.AddWithValue("@imie", im2);
                        commx.Parameters.AddWithValue("@smart_perm", cv);
                        commx.Parameters.AddWithValue("@nazwisko", naz2);
                        commx.Parameters.AddWithValue("@telefon", tel);
                        commx.Parameters.AddWithValue("@komorka", kom);
                        commx.Parameters.AddWithValue("@mac_imei", mac);
                        commx.Parameters.AddWithValue("@email", em);
                        commx.Parameters.AddWithValue("@password", empass);
                        commx.Parameters.AddWithValue("@login", login);
                        commx.Parameters.AddWithValue("@haslo", haslo);
                        commx.Parameters.AddWithValue("@admin", admin);
                        commx.Parameters.AddWithValue("@time_upd", da);
                        commx.Parameters.AddWithValue("@nadzor", nadzor);
                        commx.Parameters.AddWithValue("@recepcja", recepcja);
                        commx.Parameters.AddWithValue("@kasjer", kasjer);
                        commx.Parameters.AddWithValue("@ksiegowy", ksiegowy);
                        commx.Parameters.AddWithValue("@lekarz", lekarz);
                        commx.Parameters.AddWithValue("@pielegniarka", pielegniarka);
                        commx.Parameters.AddWithValue("@grafik", iROz);
                        commx.Parameters.AddWithValue("@graf_czas", iROdl);
                        commx.Parameters.AddWithValue("@specjalnosc", specj);
                        commx.Parameters.AddWithValue("@uprawnienia", uprawn);
                        commx.Parameters.AddWithValue("@kod_us", kod_us);
                        commx.Parameters.AddWithValue("@kod_nfz", kod_nfz);
                        commx.Parameters.AddWithValue("@pesel", pesel);
                        commx.Parameters.AddWithValue("@nip", nip);
                        commx.Parameters.AddWithValue("@kasy", kasy);
                        commx.Parameters.AddWithValue("@data_ur", dur);
                        commx.Parameters.AddWithValue("@folder", folder);
                        commx.Parameters.AddWithValue("@ksef_token", ksef);
                        commx.Parameters.AddWithValue("@user_info", inf);
                        commx.Parameters.AddWithValue("@picture", akt_l64);
                        commx.Parameters.AddWithValue("@faksymile", akt_l64f);
                        commx.Parameters.AddWithValue("@file_ext", akt_ext);
                        commx.Parameters.AddWithValue("@file_size", akt_size.ToString());
                        commx.Parameters.AddWithValue("@uwagi", uw);
                        commx.Parameters.AddWithValue("@cv_pra_id", akt_prac_id);
                        try
                        {
                            commx.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            res = false;
                            MessageBox.Show(ex.Message, "Nie udało się zapisać danych pracownika...");
                        }

                        if (res)  // jest ok
                        {
                            // The local row is found by the same cv_pra_id used in the WHERE
                            // clause. Select returns an array, and [0] takes its first match.
                            ro = tb_prac.Select("cv_pra_id=" + akt_prac_id.ToString())[0];
                            ro["kod"] = i_kod;
                            ro["imie"] = im2;
                            ro["nazwisko"] = naz2;
                            ro["telefon"] = tel;
                            ro["komorka"] = kom;
                            ro["mac_imei"] = mac;
                            ro["smart_perm"] = cv;
                            ro["email"] = em;
                            ro["password"] = empass;
                            ro["login"] = login;
                            ro["haslo"] = haslo;
                            ro["status"] = status;
                            ro["admin"] = admin;
                            ro["time_upd"] = da;
                            ro["uwagi"] = uw;
                            ro["data_ur"] = dur;
                            ro["folder"] = folder;
                            ro["nadzor"] = nadzor;
                            ro["recepcja"] = recepcja;
                            ro["kasjer"] = kasjer;
                            ro["ksiegowy"] = ksiegowy;
                            ro["lekarz"] = lekarz;
                            ro["pielegniarka"] = pielegniarka;
                            ro["grafik"] = iROz;
                            ro["graf_czas"] = iROdl;
                            ro["kasy"] = kasy;
                            ro["ksef_token"] = ksef;
                            ro["user_info"] = inf;
                            ro["specjalnosc"] = specj;
                            ro["uprawnienia"] = uprawn;
                            ro["kod_us"] = kod_us;
                            ro["kod_nfz"] = kod_nfz;
                            ro["pesel"] = pesel;
                            ro["nip"] = nip;
                            // Commits the edits in place, so the row keeps no pending changes.
                            tb_prac.AcceptChanges();
                        }
                    }
                }
                // Runs after both save paths, successful or not. Focus ends on pole_seek. The
                // fields are not locked again here.
                grid1.Select();
                pole_seek.Select();
            }
            // Reached only from the paths that do not return early.
            conn.Close();
            conn.Dispose();
        }

        /// <summary>
        /// In view mode it only unlocks the fields for editing. In edit mode it offers two file
        /// pickers in a row, first for the photo and then for the signature. Each picked file is
        /// read into memory, kept as Base64 for the next save and shown scaled in its picture box.
        /// </summary>
        void bt_kor_Click(object sender, EventArgs e)  // dodaj info lub zdjecie
        {
            // k_im.ReadOnly is the same view/edit flag that bt_new_Click tests, so this click and
            // pola_ro(false) put the form into the state where bt_new saves.
            if (k_im.ReadOnly)
            {
                pola_ro(false);
                k_im.Select();
                return;
            }

            // Cancelling this dialog skips the photo and still goes on to the signature dialog
            // below.
            OpenFileDialog dlg2 = new OpenFileDialog();
            dlg2.Filter = "Pliki graficzne (JPG,PNG,BMP)|*.jpg;*.jpeg;*.png;*.bmp;";
            dlg2.Title = "Znajdź zdjęcie pracownika";
            if (dlg2.ShowDialog() == DialogResult.OK)
            {
                string sFilename = dlg2.FileName;
                string ext = Path.GetExtension(sFilename);
                // Path.GetExtension includes the dot, so ".jpg" becomes "jpg" before it is stored
                // in file_ext.
                if (ext.Substring(0, 1) == ".")
                    ext = ext.Substring(1, ext.Length - 1);
                // Cleared first so the bytes of an earlier pick are never reused for this file.
                akt_bytes = null;
                akt_ext = ext;
                if (!File.Exists(sFilename))
                {
                    MessageBox.Show("Brak pliku...", sFilename);
                }
                else
                {
                    try
                    {
                        try
                        {
                            // A read failure is swallowed here and leaves akt_bytes null. The next
                            // use of it then throws, and the outer catch ends the attempt without
                            // a message.
                            akt_bytes = System.IO.File.ReadAllBytes(sFilename);
                        }

                        catch (IOException)
                        {
                        }

                        FileInfo fi = new FileInfo(sFilename);
                        // The size comes from the file system, not from the bytes read. Files too
                        // large for an int throw here and are swallowed by the outer catch.
                        akt_size = Convert.ToInt32(fi.Length);
                        akt_l64 = "";
                        // akt_l64 is the value bt_new_Click sends as picture. It is filled before
                        // decoding, so a file that is not a valid image still gets stored.
                        if (akt_bytes.Length != 0)
                            akt_l64 = Convert.ToBase64String(akt_bytes);
                        // Decoding fails for bytes that are not an image. The catch then leaves
                        // pcb showing its previous image.
                        Image IMG = Image.FromStream(new MemoryStream(akt_bytes));
                        int pcb_w = pcb.Width;
                        int pcb_h = pcb.Height;
                        // Scaled to the picture box's current size by cv_proc.ScaleImage.
                        pcb.Image = cv_proc.ScaleImage(IMG, pcb_w, pcb_h);
                    }

                    catch (Exception)
                    {
                    }
                }
            }

            // The signature accepts PNG only. It writes akt_l64f, but it also overwrites akt_ext
            // and akt_size, which the photo step set.
            dlg2 = new OpenFileDialog();
            dlg2.Filter = "Pliki graficzne (PNG)|*.png;";
            dlg2.Title = "Znajdź plik z podpisem pracownika";
            if (dlg2.ShowDialog() == DialogResult.OK)
            {
                string sFilename = dlg2.FileName;
                string ext = Path.GetExtension(sFilename);
                if (ext.Substring(0, 1) == ".")
                    ext = ext.Substring(1, ext.Length - 1);
                akt_bytes = null;
                akt_ext = ext;
                if (!File.Exists(sFilename))
                {
                    MessageBox.Show("Brak pliku...", sFilename);
                    // Unlike the photo step, a missing signature file ends the whole handler here.
                    return;
                }
                try
                {
                    try
                    {
                        akt_bytes = File.ReadAllBytes(sFilename);
                    }
                    catch (IOException)
                    {
                    }

                    FileInfo fi = new FileInfo(sFilename);
                    akt_size = Convert.ToInt32(fi.Length);
                    // akt_l64f is what bt_new_Click stores in faksymile.
                    akt_l64f = "";
                    if (akt_bytes.Length != 0)
                        akt_l64f = Convert.ToBase64String(akt_bytes);
                    Image IMG = Image.FromStream(new MemoryStream(akt_bytes));
                    int pcb_w = pcf.Width;
                    int pcb_h = pcf.Height;
                    pcf.Image = cv_proc.ScaleImage(IMG, pcb_w, pcb_h);
                }
                catch (Exception)
                {
                }

            }
        }
        /// <summary>
        /// Switches the form between view (ro = true) and edit (ro = false). Text boxes get
        /// ReadOnly = ro and check boxes get Enabled = !ro. k_im's ReadOnly state is the flag
        /// bt_new_Click and bt_kor_Click use to choose their branch, so any new field should be
        /// added here as well.
        /// </summary>
        void pola_ro(bool ro)
        {
            k_kod.ReadOnly = ro;
            k_im.ReadOnly = ro;
            k_naz.ReadOnly = ro;
            k_tel.ReadOnly = ro;
            k_kom.ReadOnly = ro;
            k_mac_imei.ReadOnly = ro;
            k_em.ReadOnly = ro;
            k_emp.ReadOnly = ro;
            k_log.ReadOnly = ro;
            k_has.ReadOnly = ro;
            k_uwg.ReadOnly = ro;
            k_ur.ReadOnly = ro;
            k_folder.ReadOnly = ro;
            k_ksef.ReadOnly = ro;
            rt_info.ReadOnly = ro;
            k_graf.ReadOnly = ro;
            k_ilm.ReadOnly = ro;
            // Check boxes have no ReadOnly property, so they are disabled instead.
            ch_admin.Enabled = !ro;
            ch_nad.Enabled = !ro;
            ch_rec.Enabled = !ro;
            ch_lek.Enabled = !ro;
            ch_pie.Enabled = !ro;
            ch_k.Enabled = !ro;
            ch_g.Enabled = !ro;
            ch_cv_img.Enabled = !ro;
            tb_kass.ReadOnly = ro;
            tb_spec.ReadOnly = ro;
            tb_upr.ReadOnly = ro;
            tb_us.ReadOnly = ro;
            tb_nfz.ReadOnly = ro;
            tb_pesel.ReadOnly = ro;
            tb_nip.ReadOnly = ro;
            // The button captions follow the mode, so the same two buttons read as create/correct
            // in view mode and as save/pick photo in edit mode.
            bt_new.Text = ro ? "Nowy pracownik" : "Zapisz";
            bt_kor.Text = ro ? "Popraw dane" : "Pobierz zdjęcie";
            lb_zdj.Visible = !ro;
            lb_fks.Visible = !ro;
        }
        /// <summary>
        /// Colours one grid cell at a time, but reads the flag columns of the whole row on each
        /// call. Role columns holding "T" turn yellow, archived rows ("archiw" = "T") turn light
        /// grey, and time stamps before 1900 get white text. The time_in cell turns lime when it is
        /// later than time_out.
        /// </summary>
        void grid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color clr_new1 = Color.Yellow;

            // Value.ToString() needs each named column to exist and hold a non-null value.
            // Database NULLs come through as DBNull, whose text is empty.
            String qq = grid1.Rows[e.RowIndex].Cells["admin"].Value.ToString();
            String qw = grid1.Rows[e.RowIndex].Cells["nadzor"].Value.ToString();
            String qe = grid1.Rows[e.RowIndex].Cells["lekarz"].Value.ToString();
            String qr = grid1.Rows[e.RowIndex].Cells["pielegniarka"].Value.ToString();
            String qt = grid1.Rows[e.RowIndex].Cells["recepcja"].Value.ToString();
            String qy = grid1.Rows[e.RowIndex].Cells["kasjer"].Value.ToString();
            String qu = grid1.Rows[e.RowIndex].Cells["ksiegowy"].Value.ToString();
            String qs = grid1.Rows[e.RowIndex].Cells["archiw"].Value.ToString();

            // Only the exact string "T" counts. "t" or "Y" leave the cell uncoloured.
            if (qq == "T")
                grid1.Rows[e.RowIndex].Cells["admin"].Style.BackColor = clr_new1;
            if (qw == "T")
                grid1.Rows[e.RowIndex].Cells["nadzor"].Style.BackColor = clr_new1;
            if (qt == "T")
                grid1.Rows[e.RowIndex].Cells["recepcja"].Style.BackColor = clr_new1;
            if (qy == "T")
                grid1.Rows[e.RowIndex].Cells["kasjer"].Style.BackColor = clr_new1;
            if (qu == "T")
                grid1.Rows[e.RowIndex].Cells["ksiegowy"].Style.BackColor = clr_new1;
            if (qe == "T")
                grid1.Rows[e.RowIndex].Cells["lekarz"].Style.BackColor = clr_new1;
            if (qr == "T")
                grid1.Rows[e.RowIndex].Cells["pielegniarka"].Style.BackColor = clr_new1;
            // Sets the row's default style, so the yellow flag cells set above keep their own
            // colour.
            if (qs == "T")
                grid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            DateTime da = DateTime.MinValue;
            try
            {
                da = Convert.ToDateTime(grid1.Rows[e.RowIndex].Cells["time_in"].Value);
            }
            catch { };
            // An empty or unparsable time falls back to DateTime.MinValue, which is before 1900,
            // so it is drawn in white text.
            if (da.Date < new DateTime(1900, 1, 1))
                grid1.Rows[e.RowIndex].Cells["time_in"].Style.ForeColor = Color.White;
            DateTime da1 = DateTime.MinValue;
            try
            {
                da1 = Convert.ToDateTime(grid1.Rows[e.RowIndex].Cells["time_out"].Value);
            }
            catch { };
            if (da1.Date < new DateTime(1900, 1, 1))
                grid1.Rows[e.RowIndex].Cells["time_out"].Style.ForeColor = Color.White;
            // Compares the two parsed times. For example, time_in today 08:00 against time_out
            // yesterday 16:00 gives more ticks for time_in, so it turns lime. A missing time_out
            // (MinValue) also makes any real time_in lime.
            if (da.Ticks > da1.Ticks)
                grid1.Rows[e.RowIndex].Cells["time_in"].Style.BackColor = Color.Lime;
        }

        /// <summary>
        /// Copies the selected grid row into the edit fields and into ret_user, then locks the
        /// form. The ids it sets, akt_prac and akt_prac_id, are what bt_new_Click later uses to
        /// check duplicates and to target the UPDATE.
        /// </summary>
        void grid1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            int index = e.RowIndex;
            // A negative index is not a data row, so nothing is loaded.
            if (index < 0) return;
            rw = grid1.Rows[index];
            // Reset before parsing, so a non-numeric code gives 0 and never keeps the previous
            // row's value.
            akt_prac = 0;
            try
            {
                akt_prac = Convert.ToInt32(rw.Cells["kod"].Value);
            }
            catch { };
            ret_user.kod = akt_prac;
            akt_prac_op = rw.Cells["imie"].Value.ToString() + " " + rw.Cells["nazwisko"].Value.ToString();
            // Login and password fields are shown for any code of 0 or more and hidden for
            // negative codes.
            k_log.Visible = akt_prac >= 0;
            l_log.Visible = akt_prac >= 0;
            k_has.Visible = akt_prac >= 0;
            l_has.Visible = akt_prac >= 0;
            // Code 0 disables correction when the logged-in user has a positive code. Positive
            // codes enable it. Negative codes leave the button as it was.
            if (akt_prac == 0 && akt_user.kod > 0)  // nie moze kojarzyc operatora zeby bylo mozliwe
                bt_kor.Enabled = false;
            else
            if (akt_prac > 0)
                bt_kor.Enabled = true;
            // Also replaces the 999999 "new" state left by bt_new_Click, so the next save after a
            // row change is an UPDATE of this row.
            akt_prac_id = 0;
            try
            {
                akt_prac_id = Convert.ToInt32(rw.Cells["cv_pra_id"].Value);
            }
            catch { };
            ret_user.id = akt_prac_id;
            k_kod.Text = akt_prac.ToString();
            ret_user.imie = rw.Cells["imie"].Value.ToString();
            k_im.Text = ret_user.imie;
            ret_user.nazwisko = rw.Cells["nazwisko"].Value.ToString().Trim();
            k_naz.Text = ret_user.nazwisko;
            akt_prac_op = rw.Cells["imie"].Value.ToString() + " " + rw.Cells["nazwisko"].Value.ToString().Trim();
            k_tel.Text = rw.Cells["telefon"].Value.ToString();
            ret_user.komorka = rw.Cells["komorka"].Value.ToString();
            k_kom.Text = ret_user.komorka;
            k_mac_imei.Text = rw.Cells["mac_imei"].Value.ToString();
            ret_user.email = rw.Cells["email"].Value.ToString();
            k_em.Text = ret_user.email;
            String qd = rw.Cells["password"].Value.ToString();
            try
            {
                // Uses the same key string as the encryption in bt_new_Click. If decryption
                // throws, the stored text is shown as it is.
                qd = test_bazy.Decrypt(qd, true, "4321");
            }
            catch { };
            k_emp.Text = qd;
            k_log.Text = rw.Cells["login"].Value.ToString();
            String qz = rw.Cells["haslo"].Value.ToString();
            try
            {
                // The login password is decrypted with the key used when saving it. A failure
                // shows the stored value instead.
                qz = test_bazy.Decrypt(qz, true, "1234");
            }
            catch { };
            k_has.Text = qz;
            k_uwg.Text = rw.Cells["uwagi"].Value.ToString();
            String qf = rw.Cells["folder"].Value.ToString();
            // An empty folder is shown as the drive root, the same default used when saving.
            if (qf.Length == 0)
                qf = "c:\\";
            k_folder.Text = qf;
            String qt = rw.Cells["ksef_token"].Value.ToString();
            try
            {
                // The token shares its key string with the login password, matching bt_new_Click.
                qt=test_bazy.Decrypt(qt, true, "1234");
            }
            catch { };
            k_ksef.Text = qt;
            String qr = rw.Cells["user_info"].Value.ToString();
            rt_info.Text = qr;
            // Flags are stored as "T"/"N". Anything other than "T", including an empty value,
            // shows as unchecked.
            ch_admin.Checked = rw.Cells["admin"].Value.ToString() == "T" ? true : false;
            ch_nad.Checked = rw.Cells["nadzor"].Value.ToString() == "T" ? true : false;
            ch_rec.Checked = rw.Cells["recepcja"].Value.ToString() == "T" ? true : false;
            ch_lek.Checked = rw.Cells["lekarz"].Value.ToString() == "T" ? true : false;
            ch_pie.Checked = rw.Cells["pielegniarka"].Value.ToString() == "T" ? true : false;
            ch_k.Checked = rw.Cells["kasjer"].Value.ToString() == "T" ? true : false;
            ch_g.Checked = rw.Cells["ksiegowy"].Value.ToString() == "T" ? true : false;
            ch_cv_img.Checked = (rw.Cells["smart_perm"].Value.ToString() == "T");
            k_graf.Text = rw.Cells["grafik"].Value.ToString();
            k_ilm.Text = rw.Cells["graf_czas"].Value.ToString();
            // show_only is true only while ch_blok.Checked is being set from the row, and is reset
            // right after.
            show_only = true;
            ch_blok.Checked = rw.Cells["archiw"].Value.ToString() == "T" ? true : false;
            show_only = false;
            String qx = rw.Cells["status"].Value.ToString();
            DateTime wac = DateTime.MinValue;
            DateTime wac1 = DateTime.MinValue;
            DateTime data_ur = DateTime.MinValue;
            try { wac = Convert.ToDateTime(rw.Cells["time_rej"].Value); } catch { }
            try { wac1 = Convert.ToDateTime(rw.Cells["time_upd"].Value); } catch { }
            // Unparsable times show as DateTime.MinValue in the label.
            lab_rej.Text = "data rej." + wac.ToString() + ", data kor." + wac1.ToString();
            try { data_ur = Convert.ToDateTime(rw.Cells["data_ur"].Value); } catch { }
            k_ur.Text = data_ur.ToShortDateString();
            tb_spec.Text = rw.Cells["specjalnosc"].Value.ToString();
            tb_upr.Text = rw.Cells["uprawnienia"].Value.ToString();
            tb_us.Text = rw.Cells["kod_us"].Value.ToString();
            tb_nfz.Text = rw.Cells["kod_nfz"].Value.ToString();
            tb_pesel.Text = rw.Cells["pesel"].Value.ToString();
            tb_nip.Text = rw.Cells["nip"].Value.ToString();
            tb_kass.Text = rw.Cells["kasy"].Value.ToString();
            // Shows the stored images for this row id, then locks the fields, so the next bt_new
            // click starts a new record instead of saving.
            show_pic(akt_prac_id);
            pola_ro(true);
            ref_his();
        }


    }
}

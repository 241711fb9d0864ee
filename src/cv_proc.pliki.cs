using MySql.Data.MySqlClient;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace TALTAREL
{
    public static partial class cv_proc
    {
        // dokumenty: zapis pliku i skanowanie

        /// <summary>
        /// Zapisuje plik w tabeli wg op.nr_bazy (1 - CV_IMG, 2 - CV_IMG2, inne - CV_IMG3) przez
        /// podane połączenie; zwraca nowe cv_img_id, 0 gdy się nie udało.
        /// </summary>
        public static long get_plik(string plik, opis_pliku op, string ext, string cs, CV_user aku)
        {
            byte[] buf;
            try { buf = File.ReadAllBytes(plik); }
            catch { MessageBox.Show("Nie udało się odczytać pliku: " + plik, "Nic z tego..."); return 0; }

            // miniatura 64x64 (dla plików nie będących obrazem - pusta)
            byte[] thumb;
            using (Bitmap bm = new Bitmap(64, 64))
            {
                using (Graphics g = Graphics.FromImage(bm))
                {
                    g.Clear(Color.White);
                    try
                    {
                        using (Image img = Image.FromStream(new MemoryStream(buf)))
                        {
                            float sk = Math.Min(64f / img.Width, 64f / img.Height);
                            g.DrawImage(img, 0, 0, img.Width * sk, img.Height * sk);
                        }
                    }
                    catch { }
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bm.Save(ms, ImageFormat.Png);
                    thumb = ms.ToArray();
                }
            }

            string tabela = op.nr_bazy == 1 ? "CV_IMG" : (op.nr_bazy == 2 ? "CV_IMG2" : "CV_IMG3");
            long id = 0;
            MySqlConnection con = new MySqlConnection(cs);
            try
            {
                con.Open();
                string sql = "INSERT INTO " + tabela + " (picture, thumb, file_ext, nazwa, opis, typ_ktr, ktr_id, zlecenie, pacjent, prac_rej, time_rej, deleted) ";
                sql += "VALUES (@picture, @thumb, @file_ext, @nazwa, @opis, @typ_ktr, @ktr_id, @zlecenie, @pacjent, @prac_rej, @time_rej, '')";
                MySqlCommand cmd = new MySqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@picture", buf);
                cmd.Parameters.AddWithValue("@thumb", thumb);
                cmd.Parameters.AddWithValue("@file_ext", ext);
                cmd.Parameters.AddWithValue("@nazwa", op.nazwa ?? "");
                cmd.Parameters.AddWithValue("@opis", op.opis ?? "");
                cmd.Parameters.AddWithValue("@typ_ktr", op.typ);
                cmd.Parameters.AddWithValue("@ktr_id", op.user.id);
                cmd.Parameters.AddWithValue("@zlecenie", op.zlecenie);
                cmd.Parameters.AddWithValue("@pacjent", op.pacjent);
                cmd.Parameters.AddWithValue("@prac_rej", aku.kod);
                cmd.Parameters.AddWithValue("@time_rej", DateTime.Now);
                cmd.ExecuteNonQuery();
                id = cmd.LastInsertedId;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie udało się zapisać pliku w bazie..." + Environment.NewLine + ex.Message, "Nic z tego...");
                id = 0;
            }
            con.Close();
            con.Dispose();
            return id;
        }

        /// <summary>
        /// Otwiera form_scan ze ścieżką pliku w podanym folderze (rozszerzenie dopisze form_scan);
        /// zapisany skan trafia do bazy jak w get_plik, a op wraca z id_bazy (0 - brak skanu).
        /// </summary>
        public static opis_pliku skanuj(string folder, opis_pliku op, string cs, CV_user aku)
        {
            op.id_bazy = 0;
            string plik = Path.Combine(folder, "skan_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            opis_pliku ret;
            using (form_scan fs = new form_scan(plik, op, aku))
            {
                fs.ShowDialog();
                ret = fs.Tag as opis_pliku;
            }
            if (ret == null || ret.fileName.Length == 0 || !File.Exists(ret.fileName)) { return op; }

            // opis skanu z form_scan jest nazwą i opisem dokumentu
            op.nazwa = ret.nazwa;
            op.opis = ret.nazwa;
            op.fileName = ret.fileName;
            op.fileExt = ret.fileExt;
            op.id_bazy = get_plik(ret.fileName, op, ret.fileExt, cs, aku);
            return op;
        }
    }
}

using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Printing;

namespace TALTAREL
{
   /// <summary>
   /// Sends a PDF to the printer through the shell association, so printing depends on whichever
   /// program is registered for the "print" verb of that file type.
   /// </summary>
   public class PdfPrinter
   {
        public void PrintPdf(string filePath)
        {
            Process process = new Process();
            process.StartInfo.FileName = filePath;
            process.StartInfo.UseShellExecute = true;  // To use the default system shell
            process.StartInfo.Verb = "print";  // Specifies the print verb
            // Bez czasownika "print" (Mono, Linux) plik idzie do drukarki domyślnej przez CUPS lp.
            if (Array.IndexOf(process.StartInfo.Verbs, "print") < 0) process.StartInfo = new ProcessStartInfo("lp", "\"" + filePath + "\"") { UseShellExecute = false };
            // Returns as soon as the handler process is started; printing happens in that process,
            // and no error from it reaches this method.
            process.Start();
        }
   }

   /// <summary>
   /// Loads the image once in the constructor, so a missing or unreadable file throws when the
   /// printer is created, not when Print is called.
   /// </summary>
   public class ImagePrinter
   {
       private PrintDocument printDocument = null;
       private Image imageToPrint = null;

        public ImagePrinter(string imagePath)
        {
            imageToPrint = Image.FromFile(imagePath);
            printDocument = new PrintDocument();
            printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Stretches the image to the whole page, ignoring margins and aspect ratio, so
            // non-page-shaped images are distorted.
            Rectangle m = e.PageBounds;
            e.Graphics.DrawImage(imageToPrint, m);
        }

        public void Print()
        {
            printDocument.Print();
        }
    }

   public class TextFilePrinter
    {
        private PrintDocument printDocument = null;
        private string filePath;
        private StreamReader streamToPrint = null;

        public TextFilePrinter(string path)
        {
            filePath = path;
            printDocument = new PrintDocument();
            printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
        }

        /// <summary>
        /// Called once per page; the reader stays open between calls, so each page continues from
        /// the line where the previous one stopped.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            string line = null;
            Font printFont = new Font("Arial", 10);
            // A fractional result lets one extra line through, e.g. a height of 900 over a line
            // height of 16 gives 56.25, so count runs 0 to 56 and draws 57 lines.
            linesPerPage = e.MarginBounds.Height / printFont.GetHeight(e.Graphics);

            while (count < linesPerPage && ((line = streamToPrint.ReadLine()) != null))
            {
                yPos = topMargin + (count * printFont.GetHeight(e.Graphics));
                e.Graphics.DrawString(line, printFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                count++;
            }

            // line is null only when ReadLine ran out, so a page that ends exactly on the last
            // line still leaves line non-null and asks for one more, empty page.
            if (line != null)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        public void Print()
        {
            try
            {
                // The reader must be opened before Print, because PrintPage reads from it and has
                // no null check.
                streamToPrint = new StreamReader(filePath);
                try
                {
                    printDocument.Print();
                }
                finally
                {
                    streamToPrint.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}

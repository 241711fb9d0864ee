// Zastępnik biblioteki skanera WIA (Windows Image Acquisition), której tu nie ma:
// tylko typy i składowe, których używa program. Jeden skaner ("Skaner testowy WIA") daje
// obraz pustej strony o rozmiarze i trybie koloru ustawionych we właściwościach skanowania.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WIA
{
    public enum WiaDeviceType { UnspecifiedDeviceType = 0, ScannerDeviceType = 1, CameraDeviceType = 2, VideoDeviceType = 3 }

    public enum WiaImageIntent { UnspecifiedIntent = 0, ColorIntent = 1, GrayscaleIntent = 2, TextIntent = 4 }

    public class Property
    {
        public string Name = "";
        public string PropertyID = "";
        private object wartosc;

        public Property(string id, string name, object value) { PropertyID = id; Name = name; wartosc = value; }

        public object get_Value() { return wartosc; }

        /// <summary>
        /// This stub stores any value without checks, whereas WIA rejects read-only properties and
        /// values outside a property's allowed range.
        /// </summary>
        public void set_Value(ref object value) { wartosc = value; }
    }

    /// <summary>Właściwości wg nazwy lub numeru (PropertyID), jak w WIA.</summary>
    public class Properties : IEnumerable
    {
        private readonly List<Property> lista = new List<Property>();

        public Property this[object index]
        {
            get
            {
                string k = index.ToString();
                // In this stub, an unknown name or number gives a new property with a null value,
                // which is added to the list; WIA raises an error for a property the item does not
                // have.
                Property p = lista.Find(x => x.PropertyID == k || x.Name == k);
                if (p == null)
                {
                    p = new Property(k, k, null);
                    lista.Add(p);
                }
                return p;
            }
        }

        public int Count { get { return lista.Count; } }

        internal void Add(string id, string name, object value) { lista.Add(new Property(id, name, value)); }

        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }

    public interface IItem
    {
        Properties Properties { get; }
    }

    public class Item : IItem
    {
        private readonly Properties props = new Properties();
        public Properties Properties { get { return props; } }
    }

    /// <summary>Kolekcja numerowana od 1, jak w WIA.</summary>
    public class Items : IEnumerable
    {
        private readonly List<Item> lista = new List<Item>();
        internal Items(params Item[] it) { lista.AddRange(it); }
        public Item this[int index] { get { return lista[index - 1]; } }
        public int Count { get { return lista.Count; } }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class Device
    {
        private readonly Items items = new Items(new Item());
        public Items Items { get { return items; } }
    }

    public class DeviceInfo
    {
        private readonly Properties props = new Properties();

        internal DeviceInfo(string id, string name)
        {
            props.Add("2", "Unique Device ID", id);
            props.Add("7", "Name", name);
        }

        public string DeviceID { get { return props["2"].get_Value().ToString(); } }
        /// <summary>
        /// This stub always reports a scanner, whereas WIA gives the device's real type.
        /// </summary>
        public WiaDeviceType Type { get { return WiaDeviceType.ScannerDeviceType; } }
        public Properties Properties { get { return props; } }

        public Device Connect() { return new Device(); }
    }

    /// <summary>Kolekcja numerowana od 1, jak w WIA.</summary>
    public class DeviceInfos : IEnumerable
    {
        private readonly List<DeviceInfo> lista = new List<DeviceInfo>();
        internal DeviceInfos(params DeviceInfo[] d) { lista.AddRange(d); }
        public DeviceInfo this[object index] { get { return lista[Convert.ToInt32(index) - 1]; } }
        public int Count { get { return lista.Count; } }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class DeviceManager
    {
        private readonly DeviceInfos infos = new DeviceInfos(new DeviceInfo("STUB-WIA-1", "Skaner testowy WIA"));
        public DeviceInfos DeviceInfos { get { return infos; } }
    }

    public class ImageFile
    {
        private readonly byte[] dane;

        public ImageFile() { dane = new byte[0]; }
        internal ImageFile(byte[] d) { dane = d; }

        /// <summary>Zapis jak w WIA: pusty obraz lub istniejący plik daje błąd.</summary>
        public void SaveFile(string Filename)
        {
            if (dane.Length == 0) throw new InvalidOperationException("Brak obrazu");
            if (File.Exists(Filename)) throw new IOException("Plik istnieje: " + Filename);
            File.WriteAllBytes(Filename, dane);
        }
    }

    public class CommonDialog
    {
        /// <summary>
        /// "Skanuje" stronę: obraz o rozmiarze 6151 x 6152 pikseli (domyślnie A4 przy 150 dpi)
        /// w trybie 6146 (1 kolor, 2 odcienie szarości, 4 czarno-biały), w formacie FormatID.
        /// </summary>
        public object ShowTransfer(IItem Item, string FormatID, bool CancelError)
        {
            // This stub draws a blank page from the item's properties and ignores CancelError,
            // whereas WIA transfers the image from the device and, with CancelError true, raises
            // an error when the user cancels.
            int w = wartosc(Item, "6151", 1240), h = wartosc(Item, "6152", 1754), tryb = wartosc(Item, "6146", 2);
            using (Bitmap bm = new Bitmap(Math.Max(w, 1), Math.Max(h, 1), PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bm))
                {
                    g.Clear(Color.White);
                    Color kl = tryb == 1 ? Color.Blue : (tryb == 4 ? Color.Black : Color.Gray);
                    g.DrawRectangle(new Pen(kl, 3), 10, 10, Math.Max(w - 20, 1), Math.Max(h - 20, 1));
                }
                ImageFormat fmt = ImageFormat.Png;
                if (FormatID == "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}") fmt = ImageFormat.Jpeg;
                else if (FormatID == "{B96B3CB1-0728-11D3-9D7B-0000F81EF32E}") fmt = ImageFormat.Tiff;
                using (MemoryStream ms = new MemoryStream())
                {
                    bm.Save(ms, fmt);
                    return new ImageFile(ms.ToArray());
                }
            }
        }

        private static int wartosc(IItem it, string id, int domyslna)
        {
            try { return Convert.ToInt32(it.Properties[id].get_Value() ?? domyslna); }
            catch { return domyslna; }
        }
    }
}

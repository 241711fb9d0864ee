/*
 * Fills the scanner list box with the WIA devices whose type is scanner, wrapping each in a
 * Scanner entry. Each entry shows the device's name and can write WIA properties by name or
 * number.
 */
using System;
using System.Windows.Forms;
using WIA;

namespace TALTAREL
{
    public partial class form_scan
    {
        private void ListScanners()
        {
            // lista skanerów widocznych przez WIA (kolekcja od 1)
            lstb.Items.Clear();
            // Any failure during enumeration shows a single message, and entries added before the
            // failure stay in the list.
            try
            {
                DeviceManager dm = new DeviceManager();
                for (int i = 1; i <= dm.DeviceInfos.Count; i++)
                {
                    DeviceInfo di = dm.DeviceInfos[i];
                    if (di.Type == WiaDeviceType.ScannerDeviceType) { lstb.Items.Add(new Scanner(di)); }
                }
            }
            catch { MessageBox.Show("Nie udało się odczytać listy skanerów...", "Nic z tego..."); }
        }
    }

    internal partial class Scanner
    {
        // na liście skanerów widać nazwę urządzenia
        public override string ToString()
        {
            // The list box shows each entry through ToString, so this reads the device's Name
            // property each time the entry is drawn.
            return _deviceInfo.Properties["Name"].get_Value().ToString();
        }

        private static void SetWIAProperty(WIA.Properties properties, object id, object value)
        {
            Property prop = properties[id];
            // set_Value takes its argument by ref, so the boxed parameter is passed rather than a
            // temporary.
            prop.set_Value(ref value);
        }
    }
}

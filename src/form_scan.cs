using System;

namespace TALTAREL
{
    public partial class form_scan
    {
        private void ListScanners() { }
    }

    internal partial class Scanner
    {
        private static void SetWIAProperty(WIA.Properties properties, object id, object value) { }
    }
}

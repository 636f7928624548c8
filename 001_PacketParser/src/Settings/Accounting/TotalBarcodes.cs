/*
 * Holds options for TotalBarcodes: Format and ControlChar strings, a Status flag that starts
 * false, and a ZaribRial double that starts at 1.
 */
namespace PacketParser.Settings.Accounting
{
    public class TotalBarcodes
    {
        public string Format { get; set; }
        public string ControlChar { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool Status { get; set; }

        [System.ComponentModel.DefaultValue(1)]
        public double ZaribRial { get; set; } = 1;
    }
}

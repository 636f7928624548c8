/*
 * Plain settings for offline barcodes: a format string, a control character, an on/off Status, and
 * two multipliers, ZaribRial and ZaribVazn, that both start at 1.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PacketParser.Settings.Accounting
{
    [SuppressMessage("ReSharper", "IdentifierTypo")]
    public class OffLineBarCodes
    {
        public string Format { get; set; }
        public string ControlChar { get; set; }
        [DefaultValue(false)]
        public bool Status { get; set; }
        [DefaultValue(1)]
        public double ZaribRial { get; set; } = 1;
        [DefaultValue(1)]
        public double ZaribVazn { get; set; } = 1;
    }
}

/*
 * Two settings holders whose level enums are marked with default values; BajeSettings also carries
 * two on/off flags.
 */
using System.ComponentModel;

namespace PacketParser.Entities.Accounting
{
    public class HesabyarSettings
    {
        [DefaultValue(HesabyarLevel.Level1)]
        public HesabyarLevel BajeLevel { get; set; }
    }

    public class BajeSettings
    {
        [DefaultValue(BajeLevel.Level1)]
        public BajeLevel BajeLevel { get; set; }

        public bool Tolid { get; set; }

        public bool Barcode { get; set; }
    }
}

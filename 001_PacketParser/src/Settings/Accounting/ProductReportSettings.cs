/*
 * Holds ten visibility switches for product reports, and ProductDisplaySettings has a flag of the
 * same name for each of them. Every flag starts true through its initializer, matching its
 * DefaultValue(true) attribute, so a new instance shows every field until a flag is cleared.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class ProductReportSettings
    {
        
        [DefaultValue(true)]
        public bool DisplayProduct { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayProductGroup { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayHesab { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayPrice { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayUser { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayDepot { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplaySerial { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayDescription { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayNumber { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayDate { get; set; } = true;

        
    }
}

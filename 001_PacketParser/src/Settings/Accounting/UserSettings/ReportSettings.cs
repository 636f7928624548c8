/*
 * Holds on/off switches for the RPTEnteghal report fields; every flag starts false except the date
 * flag.
 */
namespace PacketParser.Settings.Accounting.UserSettings
{
    public class ReportSettings
    {
        public bool RPTEnteghalDisplayProduct { get; set; }
        public bool RPTEnteghalDisplayProductGroup { get; set; }
        public bool RPTEnteghalDisplayHesab { get; set; }
        public bool RPTEnteghalDisplayPrice { get; set; }
        public bool RPTEnteghalDisplayUser { get; set; }
        public bool RPTEnteghalDisplayDepot { get; set; }
        public bool RPTEnteghalDisplaySerial { get; set; }
        public bool RPTEnteghalDisplayDescription { get; set; }
        public bool RPTEnteghalDisplayNumber { get; set; }
        /// <summary>
        /// The only flag initialized to true, so a fresh instance turns on just the date.
        /// </summary>
        public bool RPTEnteghalDisplayDate { get; set; } = true;

    }
}

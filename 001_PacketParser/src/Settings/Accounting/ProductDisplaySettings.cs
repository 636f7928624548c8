/*
 * Groups on/off switches that decide which product fields are shown, with one bool per field. Each
 * switch starts as true through its initializer and carries a matching DefaultValue(true)
 * attribute, so the declared default and the constructed value agree. The attribute does not set
 * the value; only the initializer does.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    /// <summary>
    /// There is no logic here. A new instance shows every field, and a field is hidden only when a
    /// caller or loaded data sets its flag to false. Code that reads DefaultValueAttribute treats
    /// true as the normal state for every flag.
    /// </summary>
    public class ProductDisplaySettings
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
        public bool DisplayRDescription { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayDepot { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplaySerial { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayDescription { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayNumber { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayVisitorID { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayRowSum { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayUnitPrice { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayPrice_Visitor { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplaySelectedHesab { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplaySelectedPRD { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayRowDiscount { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayCustGRP { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayMasir { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayMaliat { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayAvarez { get; set; } = true;
        [DefaultValue(true)]
        public bool DisplayDate { get; set; } = true;
    }
}

/*
 * Holds on/off switches for the columns or fields of an invoice report. Of its nineteen flags, all
 * start true except CMSMoein and CMSServerStatus. Each DefaultValue attribute matches its
 * initializer.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class FilterFactorForReport
    {
        [DefaultValue(true)]
        public bool DisplayDate { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayDescription { get; set; } = true;

        [DefaultValue(true)]
        public bool CMSDate { get; set; } = true;

        [DefaultValue(true)]
        public bool CMSCode { get; set; } = true;

        /// <summary>
        /// One of the only two flags that start false; the other is CMSServerStatus.
        /// </summary>
        [DefaultValue(false)]
        public bool CMSMoein { get; set; } = false;

        [DefaultValue(false)]
        public bool CMSServerStatus { get; set; } = false;

        [DefaultValue(true)]
        public bool DisplayHesab { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayNumber { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayPrice { get; set; } = true;

        [DefaultValue(true)]
        public bool DisplayUser { get; set; } = true;

        [DefaultValue(true)]
        public bool VisitorID { get; set; } = true;

        [DefaultValue(true)]
        public bool VisitorPrice { get; set; } = true;

        [DefaultValue(true)]
        public bool Maliat { get; set; } = true;

        [DefaultValue(true)]
        public bool Discount { get; set; } = true;

        [DefaultValue(true)]
        public bool Fair { get; set; } = true;

        [DefaultValue(true)]
        public bool SelectedHesab { get; set; } = true;

        [DefaultValue(true)]
        public bool Masir { get; set; } = true;

        [DefaultValue(true)]
        public bool CustGroup { get; set; } = true;

        [DefaultValue(true)]
        public bool Source { get; set; } = true;
    }
}

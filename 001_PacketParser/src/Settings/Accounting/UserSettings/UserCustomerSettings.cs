/*
 * Holds a user's customer search switches and the sort, search option and search location used for
 * customer lookups.
 */
using PacketParser.Entities;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserCustomerSettings
    {
        #region Properties


        /// <summary>
        /// DefaultValue only records the default; the true initializer is what actually sets the
        /// value, and the two agree here.
        /// </summary>
        [DefaultValue(true)]
        public bool SrchByName { get; set; } = true;

        [DefaultValue(true)]
        public bool SrchByFamily { get; set; } = true;

        [DefaultValue(true)]
        public bool SrchByCode { get; set; } = true;

        [DefaultValue(true)]
        public bool SrchByTelMob { get; set; } = true;

        [DefaultValue(true)]
        public bool SrchByAdd1 { get; set; } = true;

        [DefaultValue(true)]
        public bool SrchByAdd2 { get; set; } = true;
        /// <summary>
        /// Marked obsolete as an error, so any code that reads or writes SrchByFax no longer
        /// compiles, though the property stays in the class.
        /// </summary>
        [DefaultValue(true)]
        [System.Obsolete("حذف شده", true)]
        public bool SrchByFax { get; set; } = true;

        [DefaultValue(true)]
        public bool SrchByZip { get; set; } = true;

        [DefaultValue(true)]
        public bool SrchByDecription { get; set; } = true;

        /// <summary>
        /// No initializer, so the property starts at the enum's zero member; the attribute does not
        /// assign NameAsc.
        /// </summary>
        [DefaultValue(CustomerSort.NameAsc)]
        public CustomerSort CustomerSort { get; set; }

        [DefaultValue(CustomerSearchOption.All)]
        public CustomerSearchOption CusSearchOption { get; set; }

        [DefaultValue(SearchLocation.All)]
        public SearchLocation CusSearchLocation { get; set; }
        #endregion
    }
}

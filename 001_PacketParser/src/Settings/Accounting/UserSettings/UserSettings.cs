/*
 * Groups all per-user settings into one object that inherits Serializable<UserSettings>. Every
 * section property and every Guid list starts as a new instance, so a fresh object has no null
 * sections. NumberList is the one list left null.
 */
using PacketParser.Entities;
using PacketParser.Issabel;
using System;
using System.Collections.Generic;

namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserSettings : Serializable<UserSettings>
    {
        /// <summary>
        /// Has no initializer and stays null until assigned.
        /// </summary>
        public List<IsabelleNumber> NumberList { get; set; }
        
        public Guid DefaultMenuGuid { get; set; }        

        public List<Guid> CusMotafaregheList { get; set; } = new List<Guid>();

        public List<Guid> OrderSellTemplateGuidList { get; set; } = new List<Guid>();
        public List<Guid> OrderBuyTemplateGuidList { get; set; } = new List<Guid>();
        public List<Guid> OrderBackSellTemplateGuidList { get; set; } = new List<Guid>();
        public List<Guid> OrderBackBuyTemplateGuidList { get; set; } = new List<Guid>();
        public List<Guid> PishFatorTemplateGuidList { get; set; } = new List<Guid>();
        /// <summary>
        /// Starts at a fixed constructed date rather than at DateTime.MinValue.
        /// </summary>
        public DateTime Modified { get; set; } = new DateTime(2000, 1, 1);

        #region Settings
        /// <summary>
        /// Each section gets its own new instance, so two UserSettings objects never share a
        /// section unless one is assigned into both.
        /// </summary>
        public UserCheckSettings Checks { get; set; } = new UserCheckSettings();
        public UserHesabyarSettings Hesabyar { get; set; } = new UserHesabyarSettings();
        public UserVisitingTour VisitingTour { get; set; } = new UserVisitingTour();
        public UserCustomerSettings CustomerS { get; set; } = new UserCustomerSettings();
        public UserPrintSettings Print { get; set; } = new UserPrintSettings();
        /// <summary>
        /// Products carries dictionaries marked XmlIgnore, so its cached prices and last Guids do
        /// not travel with XML serialization.
        /// </summary>
        public UserProductSettings Products { get; set; } = new UserProductSettings();
        public UserSellSettings Sell { get; set; } = new UserSellSettings();        
        public UserOrderSettings Order { get; set; } = new UserOrderSettings();
        public UserBarcodeSettings Barcode { get; set; } = new UserBarcodeSettings();
        public UserOtherSettings OtherSettings { get; set; } = new UserOtherSettings();
        public UserHesabSettings Hesabs { get; set; } = new UserHesabSettings();
        #endregion Settings
    }
}

/*
 * Carries one user's account and integration settings: login and contact data, SMS panel
 * credentials, WordPress and tax-service configuration, and accounting links by id and Guid. Most
 * strings default to empty, and the dates default to the moment of creation. The two WordPress
 * price settings and LastSaved rebuild a null backing field when read, so their getters never
 * return null. Once DepId holds a positive value, it accepts only that same value again.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Accounting;
using PacketParser.Entities.WordPress;
using PacketParser.Settings.Host;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebUser : Serializable<WebUser>
    {
        /// <summary>
        /// Backing field for DepId. The DepId setter compares against this value to block changes
        /// to an existing department.
        /// </summary>
        private short _depId;
        private LastSavedNumbers _lastSaved;

        public WebTelegramConfig WordPressTransferDataLogger { get; set; }

        public WooSyncSettings WordPressSyncSettings { get; set; }

        public string TaxServiceClientId { get; set; } = "";

        public int StartTaxOrderId { get; set; } = 0;

        public bool IsTest { get; set; } = false;

        public string SMSLine { get; set; } = "";
        public string PanelUName { get; set; } = "";
        public string PanelPass { get; set; } = "";

        public string PanelDomain { get; set; }


        public int Id { get; set; }
        public string Name { get; set; } = "";
        public string Pass { get; set; } = "";
        public string Mob { get; set; } = "";
        public string Description { get; set; } = "";
        public string Mail { get; set; } = "";
        public Guid DefDepotGuid { get; set; }
        /// <summary>
        /// Defaults to seven days after construction. For example, an object built at 10:00 expires
        /// at 10:00 a week later.
        /// </summary>
        public DateTime ExpireDate { get; set; } = DateTime.Now.AddDays(7);
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public short UserAccId { get; set; }
        public Guid CashierGuid { get; set; }
        public int DefDepotId { get; set; }
        public ENSource Type { get; set; }
        /// <summary>
        /// The initializer builds the setting with the type's own default Type. The getter's
        /// fallback instead uses sell1, so a fresh object and one whose field was set to null can
        /// differ.
        /// </summary>
        private global::PacketParser.Settings.Accounting.WebsitePriceDiscount wordPressDiscountedPriceSetting = new global::PacketParser.Settings.Accounting.WebsitePriceDiscount();


        public global::PacketParser.Settings.Accounting.WebsitePriceDiscount WordPressDiscountedPriceSetting
        {
            get
            {
                // Replaces a null left by the setter or by deserialization with a sell1 setting,
                // and keeps it for later reads.
                if (wordPressDiscountedPriceSetting == null)
                {
                    wordPressDiscountedPriceSetting = new global::PacketParser.Settings.Accounting.WebsitePriceDiscount() { Type = EnPriceType.sell1 };
                }
                return wordPressDiscountedPriceSetting;
            }
            set
            {
                wordPressDiscountedPriceSetting = value;
            }
        }
        /// <summary>
        /// Same pattern as the discounted setting, except that the getter's fallback uses the
        /// Regular price type.
        /// </summary>
        private global::PacketParser.Settings.Accounting.WebsitePriceDiscount wordPressRegularPriceSetting = new global::PacketParser.Settings.Accounting.WebsitePriceDiscount();

        public global::PacketParser.Settings.Accounting.WebsitePriceDiscount WordPressReqularPriceSetting
        {
            get
            {
                if (wordPressRegularPriceSetting == null)
                {
                    wordPressRegularPriceSetting = new global::PacketParser.Settings.Accounting.WebsitePriceDiscount() { Type = EnPriceType.Regular };
                }
                return wordPressRegularPriceSetting;
            }
            set
            {
                wordPressRegularPriceSetting = value;
            }
        }

        [JsonIgnore]
        public string ExpireDateSh => ExpireDate.MiladiToCalture();

        /// <summary>
        /// The setter discards whatever it is given, so the text is always derived from LastLogin.
        /// Both JSON and XML skip it.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string LastLoginSh { get => LastLogin.MiladiToCalture(); set { } }

        [JsonIgnore]
        public string DateRegisterSh => DateRegister.MiladiToCalture();

        public DateTime DateRegister { get; set; } = DateTime.Now;

        public DateTime LastLogin { get; set; } = DateTime.Now;

        public string PC_Serial { get; set; } = "";

        public string TypeDisplay => Type.GetDisplay();

        public Guid UserAccGuid { get; set; }

        public string UserFullName { get; set; }

        public string Server_Parameters { get; set; } = "";

        public short DepId
        {
            get { return _depId; }
            // Accepts any value while the stored id is zero or below. For example, with DepId 3,
            // assigning 3 again passes but assigning 5 throws.
            set { if (_depId > 0 && value != _depId) throw new Exception("دپارتمان کاربر قابل تغییر نیست"); _depId = value; }
        }

        public LastSavedNumbers LastSaved
        {
            // Creates an empty LastSavedNumbers on first read, including after null was assigned,
            // so callers never see null.
            get { return _lastSaved ?? (_lastSaved = new LastSavedNumbers()); }
            set { _lastSaved = value; }
        }

        public long AndroidIme { get; set; }
        public SMSSendType SmsType { get; set; }

        public WooBaseSettings WordPressBasicSettings { get; set; }

        public BajeSettings BajeUsersSettings { get; set; }
        public HesabyarSettings HesabyarUsersSettings { get; set; }

        public Guid Guid { get; set; } = Guid.NewGuid();

        public System.DateTime Modified { get; set; }

        public System.Guid DBGuid { get; set; }

        public System.Collections.Generic.List<WebUserDepMetaData> ListMetaData { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }
    }
}

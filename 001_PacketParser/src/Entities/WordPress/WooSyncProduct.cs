/*
 * Holds the switches for syncing products and a WooSyncSettings container that groups the product,
 * product-group and customer settings. All twenty product switches start true, so a new settings
 * object syncs everything until options are turned off.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace PacketParser.Entities.WordPress
{
    /// <summary>
    /// Each switch has both DefaultValue(true) and a true initializer; with Json.NET's
    /// DefaultValueHandling.Ignore, true values are left out of the output, and a field missing on
    /// read comes back true from the initializer.
    /// </summary>
    public class WooSyncProductSettings
    {
        [DefaultValue(true)]
        public bool SyncAll { get; set; } = true;
        [DefaultValue(true)]
        public bool Add { get; set; } = true;
        [DefaultValue(true)]
        public bool Update { get; set; } = true;
        [DefaultValue(true)]
        public bool Delete { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeCode { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeName { get; set; } = true;
        [DefaultValue(true)]
        public bool Dimensions { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeGroup { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeAmount { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangePrice { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeDiscount { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangePicture { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeFullContent { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeQuickText { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeTechInfo { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeSku { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeSlug { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeType { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangePublishStatus { get; set; } = true;
        [DefaultValue(true)]
        public bool ChangeAttributes { get; set; } = true;
    }
    /// <summary>
    /// Each section is created eagerly, so code can read a section such as Product.SyncAll on a new
    /// object, or after deserializing JSON that omits the section, without a null check.
    /// </summary>
    public class WooSyncSettings
    {
        public WooSyncProductSettings Product { get; set; } = new WooSyncProductSettings();
        public WooSyncProductGroupSettings ProductGroup { get; set; } = new WooSyncProductGroupSettings();
        public WooSyncCustomerSettings Customer { get; set; } = new WooSyncCustomerSettings();
        
    }
}

/*
 * Holds on/off switches for customer syncing: one for syncing everything, one for adding, and one
 * each for code, name, family, both pictures, description, username, password and email. Each
 * starts true through its initializer, and its DefaultValue attribute says true as well.
 */
using System.ComponentModel;

namespace PacketParser.Entities.WordPress
{
    public class WooSyncCustomerSettings
    {
        /// <summary>
        /// XmlSerializer skips writing a value equal to DefaultValue. If the attribute and the
        /// initializer ever disagreed, a saved value could be dropped and come back as the
        /// initializer's value instead.
        /// </summary>
        [DefaultValue(true)]
        public bool SyncAll { get; set; } = true;

        [DefaultValue(true)]
        public bool Add { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeCode { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeName { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeFamily { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangePicFace { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangePicSign { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeDescription { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeUsername { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangePassword { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeEmail { get; set; } = true;

    }
}

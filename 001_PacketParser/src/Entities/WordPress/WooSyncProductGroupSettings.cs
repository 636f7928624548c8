/*
 * Holds on/off switches for product-group syncing: one for syncing everything, one for adding, and
 * one each for code, name, parent, picture, description and slug. Each starts true, and its
 * DefaultValue attribute matches that initializer.
 */
using System.ComponentModel;

namespace PacketParser.Entities.WordPress
{
    public class WooSyncProductGroupSettings
    {
        [DefaultValue(true)]
        public bool SyncAll { get; set; } = true;

        [DefaultValue(true)]
        public bool Add { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeCode { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeName { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeParent { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangePicture { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeDescription { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeSlug { get; set; } = true;
    }
}

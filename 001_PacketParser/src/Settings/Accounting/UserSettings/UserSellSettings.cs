/*
 * Holds one flag, ScaleListenEnable, which starts false, as its attribute records.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserSellSettings
    {
        [DefaultValue(false)]
        public bool ScaleListenEnable { get; set; }

    }
}

/*
 * Depot options: enabled and FactorVisible start on, and the two default depot numbers start at
 * zero.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class DepotSettings
    {
        [DefaultValue(true)]
        public bool Enable { get; set; } = true;

        public short DefaultDepot1 { get; set; }

        public short DefaultDepot2 { get; set; }

        [DefaultValue(true)]
        public bool FactorVisible { get; set; } = true;
    }
}

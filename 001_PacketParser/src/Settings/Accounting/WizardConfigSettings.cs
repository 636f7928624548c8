/*
 * Records whether configuration is done and which application type was selected.
 */
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class WizardConfigSettings
    {
        public bool IsConfig { get; set; }

        public TypeAppSelection AppType { get; set; }
    }
}

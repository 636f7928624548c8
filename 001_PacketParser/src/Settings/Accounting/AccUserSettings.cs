/*
 * An empty user-level settings type whose behaviour comes entirely from its Serializable base.
 */
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class AccUserSettings : Serializable<AccUserSettings>
    {
    }
}

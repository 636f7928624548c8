/*
 * Accounting package kinds as short values; only 0 and 2 are named, so 1 has no member.
 */
using PacketParser;

namespace PacketParser.Entities
{
    public enum AccountingPackage : short
    {
        [PersianNameAttribute.PersianName("عمومی")]
        General = 0,
        [PersianNameAttribute.PersianName("پخش مواد غذایی")]
        Pakhsh = 2,
    }
}

/*
 * Tafsil group kind as short: floating 0 (the default) or related 1.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnTafsilGroupType:short
    {
        [PersianName("شناور")]
        Floating=0,
        [PersianName("وابسته")]
        Related=1
    }
}

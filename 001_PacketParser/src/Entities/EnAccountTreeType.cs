/*
 * Short-backed tree layouts 1 and 2 with PersianName labels; the default 0 names neither.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnAccountTreeType : short
    {
        [PersianName("درختواره حساب ها")] KolMoeinTafsil = 1,
        [PersianName("درختواره حساب ها به تفکیک گروه تفصیلی")] KolMoeinTafsilGroupTafsil = 2
    }
}

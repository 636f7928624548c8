/*
 * Account levels 0 to 5 stored as short with PersianName labels; None is 0, GroupHesab through
 * Tafsil run 1 to 4, and TafsilGroup is 5.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnHesabLevel
    public enum ENHesabLevel : short
    {
        [PersianName("نامشخص")] None = 0,
        [PersianName("گروه حساب")] GroupHesab = 1,
        [PersianName("حساب کل")] Kol = 2,
        [PersianName("حساب معین")] Moein = 3,
        [PersianName("حساب تفصیلی")] Tafsil = 4,
        [PersianName("گروه حساب تفصیلی")] TafsilGroup = 5
    }
}

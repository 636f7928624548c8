/*
 * Levels run from None = 0 to Tafsil = 4 as short values, so Kol here is 2.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENHesabLevel : short
    {
        None=0,
        GroupHesab = 1,
        Kol = 2, 
        Moein = 3,
        Tafsil = 4, 
    }
}

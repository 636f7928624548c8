/*
 * Year is 1, Mounth is 2 and Day is 3 as int; no member is 0.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPartDate : int
    {

        [PersianName("سال")]
        Year = 1,
        [PersianName("ماه")]
        Mounth = 2,
        [PersianName("روز")]
        Day = 3
    }
}

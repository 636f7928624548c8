/*
 * Seasons backed by int, numbered 1 to 4 from spring to winter; zero is unnamed.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnSeason:int
    {
        [PersianName("بهار")]
        Spring = 1,

        [PersianName("تابستان")]
        Summer = 2,

        [PersianName("پاییز")]
        Fall = 3,

        [PersianName("زمستان")]
        Winter = 4

    }
}

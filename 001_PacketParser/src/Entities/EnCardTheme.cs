/*
 * Short-backed theme choices 1 to 10, each labelled with its own member name. There is no 0
 * member, so a default EnCardTheme is not Theme1 and matches no theme.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnCardTheme
    public enum EnCardTheme : short
    {
        [PersianName("Theme1")] Theme1 = 1,
        [PersianName("Theme2")] Theme2 = 2,
        [PersianName("Theme3")] Theme3 = 3,
        [PersianName("Theme4")] Theme4 = 4,
        [PersianName("Theme5")] Theme5 = 5,
        [PersianName("Theme6")] Theme6 = 6,
        [PersianName("Theme7")] Theme7 = 7,
        [PersianName("Theme8")] Theme8 = 8,
        [PersianName("Theme9")] Theme9 = 9,
        [PersianName("Theme10")] Theme10 = 10
    }
}

/*
 * Int-backed kinds 1 to 4 with PersianName labels, CheckM and CheckSh before AghsatM and AghsatSh;
 * the default 0 names no member.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnBedehiTalabType
    {
        [PersianName("سند دریافتنی")] CheckM = 1,
        [PersianName("سند پرداختنی")] CheckSh = 2,
        [PersianName("قسط دریافتنی")] AghsatM = 3,
        [PersianName("قسط پرداختنی")] AghsatSh = 4
    }

}

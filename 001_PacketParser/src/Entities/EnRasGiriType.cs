/*
 * Ras-giri mode as short: Standard (0, the default) or WithOut_Heading_Up (1), labelled as without
 * ras.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnRasGiriType : short
    {
        [PersianName("استاندارد")]
        Standard = 0,

        [PersianName("بدون راس")]
        WithOut_Heading_Up = 1,
       
    }
}

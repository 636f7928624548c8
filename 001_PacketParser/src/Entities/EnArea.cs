/*
 * Short-backed levels 1 to 3 with labels; the default 0 matches no member.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnArea
    public enum EnArea : short
    {
        [PersianName("استان")] State = 1,
        [PersianName("شهرستان")] City = 2,
        [PersianName("ناحیه")] Area = 3
    }

}

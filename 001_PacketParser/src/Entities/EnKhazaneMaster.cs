/*
 * Short values for receipt (1), payment (2) and Order (3); only Order has no Persian label.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnKhazaneMaster : short
    {
        [PersianName("دریافت")]
        Reception = 1,

        [PersianName("پرداخت")]
        Pardakht = 2,
        Order = 3
    }
}

/*
 * Int-backed status codes 1 to 3 with labels; unlike EnAghsatMStatus it has no 0 member.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnAghsatShStatus
    {
        [PersianName("پرداخت شده")] Payed = 1,
        [PersianName("پرداخت نشده")] NotPayed = 2,
        [PersianName("باطل شده")] Removed = 3
    }
}

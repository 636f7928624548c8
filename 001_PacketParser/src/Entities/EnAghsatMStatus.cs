/*
 * Int-backed status codes 0 to 3 with PersianName labels; None at 0 is the default value.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnAghsatMStatus
    {
        [PersianName("نامشخص")] None = 0,
        [PersianName("دریافت شده")] Recieved = 1,
        [PersianName("دریافت نشده")] NotRecieved = 2,
        [PersianName("باطل شده")] Removed = 3
    }
}

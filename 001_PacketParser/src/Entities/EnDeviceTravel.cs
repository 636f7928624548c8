/*
 * Travel modes as short values 0 to 5, labelled unknown, air, personal, bus, train and sea; None
 * (unknown) is zero and so the default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnDeviceTravel : short
    {

        [PersianName("نامشخص")]
        None = 0,

        [PersianName("هوایی")]
        Aerial = 1,

        [PersianName("شخصی")]
        Personal = 2,

        [PersianName("اتوبوس")]
        Bus = 3,

        [PersianName("قطار")]
        Train = 4,

        [PersianName("دریایی")]
        Marine = 5,
    }
}

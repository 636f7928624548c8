/*
 * Travel reasons as short: 0 unknown, 1 education, 2 recreation, 3 business trip and 4 other;
 * unknown is the default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{

    public enum EnReasonTravel : short
    {

        [PersianName("نامشخص")]
        None = 0,

        [PersianName("تحصیل")]
        Education = 1,

        [PersianName("تفریح")]
        Recreation = 2,

        [PersianName("سفر کاری")]
        BusinessTrip = 3,

        [PersianName("سایر")]
        More = 4,

    }
}

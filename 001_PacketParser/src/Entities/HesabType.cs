/*
 * Short-backed categories: All 0 through Bank 5, then placeholders temp6 to temp9 holding 6 to 9
 * with empty display names, then Hesab 10 and None 11.
 */
namespace PacketParser.Entities
{
    public enum HesabType : short
    {
        [PersianNameAttribute.PersianName("همه")]
        All,

        [PersianNameAttribute.PersianName("مشتریان")]
        Customers,

        [PersianNameAttribute.PersianName("هزینه")]
        Hazine,

        [PersianNameAttribute.PersianName("برداشت")]
        Bardasht,

        [PersianNameAttribute.PersianName("صندوق")]
        Sandogh,

        [PersianNameAttribute.PersianName("بانک")]
        Bank,

        [PersianNameAttribute.PersianName("")]
        temp6,

        [PersianNameAttribute.PersianName("")]
        temp7,

        [PersianNameAttribute.PersianName("")]
        temp8,

        [PersianNameAttribute.PersianName("")]
        temp9,

        [PersianNameAttribute.PersianName("حساب")]
        Hesab,

        /// <summary>
        /// None is 11, not 0, so an unset HesabType field reads as All.
        /// </summary>
        [PersianNameAttribute.PersianName("نامشخص")]
        None

    }
}

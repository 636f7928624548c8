/*
 * Numbers user actions from None = 0 to Save = 8 as short values without gaps, each with a Persian
 * label for display.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
   public enum ENAction : short
    {
        [PersianName("نا مشخص")]
        None = 0,

        [PersianName("اضافه")]
        Add = 1,

        [PersianName("ویرایش")]
        Edit = 2,

        [PersianName("حذف")]
        Delete = 3,

        [PersianName("گزارش")]
        Report = 4,

        [PersianName("ورود")]
        Login = 5,

        [PersianName("خروج")]
        Logout = 6,

        [PersianName("مشاهده")]
        See = 7,

        [PersianName("دخیره")]
        Save = 8,
    }
}

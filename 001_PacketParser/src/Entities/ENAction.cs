/*
 * Action codes stored as short, each with a PersianName label; values run from 0 to 10 without
 * gaps, and None at 0 is the default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnAction
    public enum ENAction : short
    {
        [PersianName("نا مشخص")] None = 0,
        [PersianName("اضافه")] Add = 1,
        [PersianName("ویرایش")] Edit = 2,
        [PersianName("حذف")] Delete = 3,
        [PersianName("گزارش")] Report = 4,
        [PersianName("ورود")] Login = 5,
        [PersianName("خروج")] Logout = 6,
        [PersianName("مشاهده")] See = 7,
        [PersianName("ذخیره")] Save = 8,
        [PersianName("مشاهده")] Cancel = 9,
        [PersianName("مشاهده")] Print = 10
    }
}

/*
 * Origins of a saved Taradod record, stored in a short. Members are declared out of numeric order,
 * and None at 0 has no display text.
 */
using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum SavedTaradodEnumType : short
    {
        [PersianName("تردد ثبت شده واقعی")]
        RealTaradod = 1,
        [PersianName("تردد ویرایش شده دستی")]
        EditTaradod = 2,
        [PersianName("تردد اضافه شده دستی")]
        AddTaradod = 5,
        [PersianName("تردد ثبت شده شیفت شب")]
        FromSpLogonPersonelCalc = 3,
        [PersianName("تردد مجازی")]
        VirtualTaradod = 4,
        None = 0
    }
}


/*
 * Kinds of stored attendance entries, numbered from 1 so that 0 matches no member: RealTaradod is
 * 1, EditTaradod 2, and so on up to EnteghaliTaradod at 6.
 */
namespace PacketParser.Entities.Attendance
{
    public enum SavedTaradodEnumType : short
    {
        [PersianName("تردد ثبت شده واقعی")]
        RealTaradod=1,
        [PersianName("تردد ویرایش شده دستی")]
        EditTaradod,
        [PersianName("تردد ثبت شده شیفت شب")]
        FromSpLogonPersonelCalc,
        [PersianName("تردد مجازی")]
        VirtualTaradod,
        [PersianName("تردد اضافه شده دستی")]
        AddTaradod,
        [PersianName("تردد انتقالی")]
        EnteghaliTaradod

    }
}

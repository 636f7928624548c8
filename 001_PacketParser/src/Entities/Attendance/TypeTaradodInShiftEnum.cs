
/*
 * Shift category of an attendance record, backed by short. Normal is 0, so an unset value reads as
 * Normal, and ShiftWork1 to ShiftWork3 use 1 to 3.
 */
namespace PacketParser.Entities.Attendance
{
    public enum TypeTaradodInShiftEnum : short
    {
        [PersianNameAttribute.PersianName("عادی")]
        Normal = 0,

        [PersianNameAttribute.PersianName("نوبتکاری1")]
        ShiftWork1 = 1,

        [PersianNameAttribute.PersianName("نوبتکاری2")]
        ShiftWork2 = 2,

        [PersianNameAttribute.PersianName("نوبتکاری3")]
        ShiftWork3 = 3,

        [PersianNameAttribute.PersianName("شبکاری")]
        NightWork = 4,
    }
}

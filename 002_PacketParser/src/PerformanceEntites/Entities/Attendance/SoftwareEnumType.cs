using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum SoftwareEnumType : short
    {
        /// <summary>نرم افزار حضور-غیاب و حقوق -  دستمزد</summary>
        [PersianName("نرم افزار حضور-غیاب و حقوق- دستمزد")]
        TimeAttendanceSoftware = 1,

        /// <summary>نرم افزار باشگاه</summary>
        [PersianName("نرم افزار باشگاه")]
        SportClub = 2,
    }
}

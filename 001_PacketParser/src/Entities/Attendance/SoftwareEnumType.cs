
/*
 * Software kinds numbered from 1, so SportClub is 2 and an unset field (0) matches no member.
 */
namespace PacketParser.Entities.Attendance
{
    public enum SoftwareEnumType : short
    {
        [PersianName("نرم افزار حضور-غیاب و حقوق- دستمزد")]
        TimeAttendanceSoftware = 1,
        [PersianName("نرم افزار باشگاه")]
        SportClub,
       

    }
}

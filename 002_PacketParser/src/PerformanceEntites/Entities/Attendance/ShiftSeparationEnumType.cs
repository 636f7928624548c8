/*
 * Whether Taradod types are kept apart; NotSeparate at 0 is the default.
 */
using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum ShiftSeparationEnumType : short
    {
        [PersianName("نوع ترددها تفکیک نشود")]
        NotSeparate = 0,
        [PersianName("نفکیک نوع ترددها ")]
        Separate = 1,
    }
}

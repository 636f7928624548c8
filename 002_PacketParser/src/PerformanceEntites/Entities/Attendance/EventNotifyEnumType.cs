/*
 * Notification read states stored in a short. All at 0 has no PersianName, so it carries no
 * display text.
 */
using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum EventNotifyEnumType : short
    {
        All = 0,
        [PersianName("خوانده نشده")]
        NotRead = 1,
        [PersianName("خوانده شده")]
        Readed = 2,
        [PersianName("بعد یادآوری کن")]
        NotifyMeLater = 3,
    }
}

/*
 * Tracks an issue report as a short value from None (0) through not checked, seen, pending and
 * being fixed, to done (5).
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnIssueReportingStatus : short
    {
        [PersianName("نامشخص")]
        None = 0,

        [PersianName("بررسی نشده")]
        notChecked = 1,

        [PersianName("دیده شده")]
        seen = 2,

        [PersianName("معلق")]
        pending = 3,

        [PersianName("در حال رفع خطا")]
        working = 4,

        [PersianName("خطا رفع شده")]
        done = 5

    }
}

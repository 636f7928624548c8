/*
 * Leave is measured hourly (0, the default) or daily (1).
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPersonLeaveType : short
    {
        [PersianName("ساعتی")]
        Hourly = 0,

        [PersianName("روزانه")]
        Daily = 1,
    }
}

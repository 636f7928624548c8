/*
 * Leave approval as short: 0 awaiting manager approval, 1 rejected, 2 accepted, so the zero
 * default is Pending.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPersonLeaveStatus : short
    {
        [PersianName("در انتظار تایید مدیر")]
        Pending = 0,

        [PersianName("رد شده")]
        Failed = 1,

        [PersianName("پذیرفته شده")]
        Accepted = 2,
    }
}

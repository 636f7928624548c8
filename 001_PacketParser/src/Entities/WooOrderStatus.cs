/*
 * Two statuses whose lower-case identifiers are the text ToString returns, with on_hold as the
 * zero default.
 */
namespace PacketParser.Entities
{
    public enum WooOrderStatus
    {
        [PersianName("در انتظار بررسی")]
        on_hold = 0,

        [PersianName("در انتظار پرداخت")]
        processing = 1
    }
}

/*
 * Tax result state as short: none 0 (the default), sent 1, accepted 2, rejected 3.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnTaxResult : short
    {

        [PersianName("هیچکدام")]
        None = 0,

        [PersianName("ارسال شده")]
        Sent = 1,

        [PersianName("تایید شده")]
        Accepted = 2,

        [PersianName("رد شده")]
        Failed = 3,
    }
}

/*
 * Visit outcome codes. Unknown is 0 and Future is 1, then Ordered through ReturnAgainInventoryFull
 * take 2 to 6 implicitly.
 */
namespace PacketParser.Entities
{
    public enum VisitDetailStatus : short
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("شروع نشده")]
        Future = 1,
        [PersianName("فاکتور زده")]
        Ordered,
        [PersianName("مراجعه مجدد")]
        ReturnAgain,
        [PersianName("جابجایی مشتری")]
        ReturnAgainCustomerMoved,
        [PersianName("تعطیل")]
        ReturnAgainCustomerClosed,
        [PersianName("موجودی کافی")]
        ReturnAgainInventoryFull,
        /// <summary>
        /// ReturnAgainOther is fixed at 30, so reasons added before it take 7 and up while it keeps
        /// its value.
        /// </summary>
        [PersianName("سایر")]
        ReturnAgainOther = 30,
    }
}

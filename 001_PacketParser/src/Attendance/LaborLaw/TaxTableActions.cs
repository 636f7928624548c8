/*
 * Lists the tax-table message actions, each labelled with a Persian display name through
 * PersianName.
 */

namespace PacketParser.Attendance.LaborLaw
{
    enum TaxTableActions
    {
        [PersianName("نامشخص")]
        Unknown,

        [PersianName("درخواست ذخیره")]
        SaveRequest,

        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,

        /// <summary>
        /// The explicit 5 skips the values 3 and 4. Unknown to SaveResponse are 0 to 2, then
        /// ReadRequest is 5, ReadResponse 6 and Reset 7.
        /// </summary>
        [PersianName("درخواست خواندن")]
        ReadRequest = 5,

        [PersianName("سینک")]
        ReadResponse,

        [PersianName("ریست")]
        Reset
    }
}

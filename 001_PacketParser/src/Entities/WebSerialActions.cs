/*
 * Action codes matching WebKolActions: 0, 1, 2, 5, 6, 7 and 8. All values are explicit, and 3 and
 * 4 are unused.
 */
namespace PacketParser.Entities
{
    public enum WebSerialActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("درخواست ذخیره")]
        SaveRequest = 1,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,
        [PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianName("سینک")]
        ReadResponse = 6,
        [PersianName("ریست")]
        Reset = 7,
        [PersianName("درخواست حذف")]
        DeleteRequest = 8,
    }
}

/*
 * Action codes 0, 1, 2, 5, 6, 7 as in GpsActions, with DeleteRequest taking 8 implicitly and
 * Overwrite pinned to 9; a member inserted before DeleteRequest would push it onto 9.
 */
namespace PacketParser.Entities
{
    public enum HesabMoeinActions
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        Unknown,
        [PersianNameAttribute.PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianNameAttribute.PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianNameAttribute.PersianName("سینک")]
        ReadResponse,
        [PersianNameAttribute.PersianName("ریست")]
        Reset,
        [PersianNameAttribute.PersianName("درخواست حذف")]
        DeleteRequest,
        Overwrite = 9
    }
}

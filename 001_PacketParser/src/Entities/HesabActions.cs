/*
 * Same numbering as GpsActions for its first six members (0, 1, 2, 5, 6, 7), then RefreshRequest 8
 * and DisconnectRequest 9; 3 and 4 stay unused.
 */
namespace PacketParser.Entities
{
    public enum HesabActions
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
        RefreshRequest = 8,
        DisconnectRequest = 9

    }
}

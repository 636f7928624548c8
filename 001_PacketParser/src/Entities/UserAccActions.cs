/*
 * Action codes numbered 0 to 4 without gaps, unlike the other action enums here, whose read codes
 * are 5 and 6.
 */
namespace PacketParser.Entities
{
    public enum UserAccActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("درخواست ذخیره")]
        SaveRequest = 1,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse = 2,
        [PersianName("درخواست خواندن")]
        ReadRequest=3,
        [PersianName("سینک")]
        ReadResponse=4

    }
}

/*
 * Declares two action enums: EntitySyncActions, numbered 0, 1, 2, then 5 to 8, and
 * ErrorLogSumActions, numbered 0 to 4 without gaps.
 */
namespace PacketParser.Entities
{
    public enum EntitySyncActions
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        Unknown,
        [PersianNameAttribute.PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        /// <summary>
        /// Pinning ReadRequest to 5 leaves 3 and 4 unused and makes ReadResponse 6 and Reset 7, so
        /// Sync's explicit 8 continues the run.
        /// </summary>
        [PersianNameAttribute.PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianNameAttribute.PersianName("سینک")]
        ReadResponse,
        [PersianNameAttribute.PersianName("ریست")]
        Reset,
        Sync = 8

    }
    public enum ErrorLogSumActions
    {
        Unknown,

        ReadRequest = 1,
        ReadByModifiedRequest,
        ReadResponse,
        NewError

    }
}

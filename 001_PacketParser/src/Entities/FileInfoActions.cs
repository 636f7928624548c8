/*
 * Lists the actions on files (write, commit, read, get, reset, delete), each with a Persian
 * display name through PersianName. With no explicit values, they run from Unknown = 0 to
 * DeleteRequest = 9, so inserting a member shifts every later number.
 */

namespace PacketParser.Entities
{
    public enum FileInfoActions
    {
        [PersianName("نامشخص")]
        Unknown,

        [PersianName("درخواست نوشتن")]
        WriteRequest,

        [PersianName("پاسخ درخواست نوشتن")]
        WriteResponse,

        [PersianName("درخواست کامیت  ")]
        CommitRequest,

        [PersianName("پاسخ درخواست کامیت")]
        CommitResponse,

        [PersianName("درخواست خواندن")]
        ReadRequest,

        [PersianName("سینک")]
        ReadResponse,

        [PersianName("درخواست گرفتن فایل")]
        GetFileRequest,

        [PersianName("ریست")]
        Reset,

        [PersianName("پاک کردن از سرور")]
        DeleteRequest,

    }

}

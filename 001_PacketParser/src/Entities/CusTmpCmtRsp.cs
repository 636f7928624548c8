/*
 * Result codes for registration, code delivery and user lookup, numbered 0 to 13 without gaps.
 * Each code has a Persian message as its display name.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum CusTmpCmtRsp
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("ثبت نام با موفقیت انجام شد")]
        RegisterSuccess = 1,
        [PersianName("نام کاربری قبلا ثبت شده است")]
        DuplicateUserName = 2,
        [PersianName("موبایل قبلا ثبت شده است")]
        DuplicateUserMobile = 3,
        /// <summary>
        /// The three Duplicate members at 2, 3 and 4 give separate codes for a name, mobile or
        /// email clash, so a result shows which field is already taken.
        /// </summary>
        [PersianName("ایمیل کاربری قبلا ثبت شده است")]
        DuplicateUserEmail = 4,
        [PersianName("پیامک ارسال شد")]
        SmsCodeSent = 5,
        [PersianName("ایمیل ارسال شد")]
        EmailSent = 6,
        [PersianName("خطا در ارسال پیامک")]
        ErrorInSendSms = 7,
        [PersianName("خطایی در سرور رخ داده است")]
        ErrorInServer = 8,
        [PersianName("کاربر یافت نشد")]
        UserNotFound = 9,
        [PersianName("کد پیامکی نامعتبر است")]
        InvalidCode = 10,
        [PersianName("تعداد درخواست ها بیش از حد مجاز است لطفا بعدا امتحان نمایید")]
        TooMuchRequest = 11,
        /// <summary>
        /// OperationCanceled at 12 and ClientException at 13 are the highest values.
        /// </summary>
        [PersianName("کنسل شدن توکن")]
        OperationCanceled = 12,
        [PersianName("خطای داخلی کلاینت")]
        ClientException = 13
    }
}

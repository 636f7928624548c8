/*
 * Result codes for customer registration and code-check requests, each tagged with a Persian
 * message for display to the user.
 */
namespace PacketParser.Entities
{
    public enum CusTmpCmtRsp
    {
        /// <summary>
        /// Zero, so a reply whose code was never set reads as Unknown.
        /// </summary>
        [PersianNameAttribute.PersianName("نامشخص")]
        Unknown = 0,
        [PersianNameAttribute.PersianName("ثبت نام با موفقیت انجام شد")]
        RegisterSuccess = 1,
        /// <summary>
        /// Values 2 to 4 report which identifier is already taken: user name, mobile or email.
        /// </summary>
        [PersianNameAttribute.PersianName("نام کاربری قبلا ثبت شده است")]
        DuplicateUserName = 2,
        [PersianNameAttribute.PersianName("موبایل قبلا ثبت شده است")]
        DuplicateUserMobile = 3,
        [PersianNameAttribute.PersianName("ایمیل کاربری قبلا ثبت شده است")]
        DuplicateUserEmail = 4,
        [PersianNameAttribute.PersianName("پیامک ارسال شد")]
        SmsCodeSent = 5,
        [PersianNameAttribute.PersianName("ایمیل ارسال شد")]
        EmailSent = 6,
        /// <summary>
        /// Codes 7 to 13 are failures, ranging from SMS sending and server errors to cancellation
        /// and client-side exceptions.
        /// </summary>
        [PersianNameAttribute.PersianName("خطا در ارسال پیامک")]
        ErrorInSendSms = 7,
        [PersianNameAttribute.PersianName("خطایی در سرور رخ داده است")]
        ErrorInServer = 8,
        [PersianNameAttribute.PersianName("کاربر یافت نشد")]
        UserNotFound = 9,
        [PersianNameAttribute.PersianName("کد پیامکی نامعتبر است")]
        InvalidCode = 10,
        [PersianNameAttribute.PersianName("تعداد درخواست ها بیش از حد مجاز است لطفا بعدا امتحان نمایید")]
        TooMuchRequest = 11,
        [PersianNameAttribute.PersianName("کنسل شدن توکن")]
        OperationCanceled = 12,
        [PersianNameAttribute.PersianName("خطای داخلی کلاینت")]
        ClientException = 13
    }
}

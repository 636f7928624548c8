/*
 * Numbers login outcomes as short values, each with a Persian label for display. Unknown = 0 is
 * the default, Success is 1, and the codes above 1 name the other outcomes.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnLoginResult : short
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("موفقیت")]
        Success = 1,
        [PersianName("منقضی شدن کاربر")]
        UserExpired = 2,
        [PersianName("منقضی شدن دپارتمان")]
        DepartmentExpired = 3,
        [PersianName("استفاده مشترک از یک کلید تبادل")]
        Duplicate = 4,
        [PersianName("خطای ورود نام کاربری یا کلمه عبور")]
        NotExists = 5,
        [PersianName("دپارتمان تایید نشده")]
        DepartmentNotVerified = 6,
        [PersianName("زمان لاگین از حداکثر تاخیر مجاز بیشتر شده")]
        TimeOut = 7,
        [PersianName("درخواست بیش از حد به سرور(بلاک شدن)")]
        RequestCountExceeded = 8,
        /// <summary>
        /// SourceMismatch is 9; because every value here is explicit, members can be reordered
        /// without renumbering.
        /// </summary>
        [PersianName("عدم تطابق")]
        SourceMismatch = 9,
        [PersianName("لغو درخواست")]
        LoginCanceled = 10,
        [PersianName("خطای ورود نام کاربری یا کلمه عبور مشتری")]
        CustomerNotExists = 11,
        [PersianName("عدم ارتباط کاربر وب سرویس به کاربر حسابداری")]
        AccountingUserNotAssigned = 12,
        [PersianName("کاربر حذف شده")]
        UserDeleted=13,
        [PersianName("دپارتمان حذف شده")]
        DepartmentDeleted=14,

        /// <summary>
        /// ServerError, ClientError, ApplicationError and ConnectFailed sit at 15–17 and report
        /// errors rather than credential results.
        /// </summary>
        [PersianName("خطای داخلی سرور")]
        ServerError=15,
        [PersianName("خطای داخلی کلاینت")]
        ClientError=16,
        [PersianName("خطای داخلی برنامه")]
        ApplicationError=16,
        [PersianName("عدم ارتباط با سرور")]
        ConnectFailed=17,

    }
}

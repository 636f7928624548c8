/*
 * Numbers the sources listed below, each with a Persian display label. Every member but the last
 * takes an implicit value counted from None = 0, so Accounting is 1, Android is 2 and WebService
 * is 27. Inserting or removing a member in the middle renumbers every member after it, which
 * changes what stored or sent numbers mean.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENSource
    {
       [PersianName("نامشخص")]
       None,

       [PersianName("حسابداری")]
       Accounting,

       [PersianName("اندروید")]
       Android,

       [PersianName("باجه")]
       Baje,

       [PersianName("مدیریت خطاها")]
       ErrorHandlerProgrammerApp,

       [PersianName("حضور و غیاب")]
       TimeAttendance,

       [PersianName("ارسال داده ها به هاست")]
       WebNP,

       [PersianName("مدیریت دپارتمان")]
       Department,

       [PersianName("پیامک اینترنتی")]
       PayamakWeb,

       [PersianName("پیامک سیم کارتی")]
       PayamakGSM,

       [PersianName("فراخوان صوتی")]
       FarakhaneSoti,

       [PersianName("صفر کردن شماره فیش")]
       ZeroFishNO,

       [PersianName("ترازو")]
       ScaleDal,

       [PersianName("چک پرینت")]
       ChekPrint,

       [PersianName("متفرقه")]
       Other,

       /// <summary>
       /// ServerTCP is 15 and WebScrapper is 16, both by position.
       /// </summary>
       [PersianName("سرور TCP")]
       ServerTCP,

       [PersianName("اسکرپر")]
       WebScrapper,

       [PersianName("پشتیبانگیری اینترنتی")]
       NPBackupService,

       [PersianName("مودم کالر آی دی")]
       ModemCallerId,

       [PersianName("وبسایت")]
       WebSite,

       /// <summary>
       /// Android_HesabYar is 20 and IOS_HesabYar is 24, both by position.
       /// </summary>
       [PersianName("حساب یار اندروید")]
       Android_HesabYar,


       [PersianName("سفارشگیر اندروید")]
       Android_SefareshGir,

       [PersianName("BMS")]
       Android_BMS,

       [PersianName("پیامک")]
       PayamakUI,

       [PersianName("حساب یار ios")]
       IOS_HesabYar,


       [PersianName("IOS سفارشگیر")]
       IOS_SefareshGir,

       [PersianName("بروزرسانی اینترنتی")]
       InternetUpdater,

       [PersianName("وب سرویس")]
       WebService,

       [PersianName("برنامه نویس")]
       Programmer,

       [PersianName("قالب پرینت اندروید")]
       PrintLayout,

       [PersianName("وب سرویس قدیمی واقع در legacy-host.example/WebService")]
       WebService_oldOnPelvoLor,

       [PersianName("سرویس مدیریت قفل")]
       LKService,


       [PersianName("حضور و غیاب موبایل")]
       AttendanceMobile,

       [PersianName("حضور و غیاب وب سایت")]
       AttendanceWebsite,

       [PersianName("باجه UWP")]
       BajeUwp,

       [PersianName("ثبت آگهی")]
       Advertise,

       [PersianName("سایت وردپرس")]
       WebsiteWordPress,

       [PersianName("خطایابی وردپرس")]
       WordPressDebug,

       /// <summary>
       /// AccountingSqlServer through BajeSqlite take 38–41 by position.
       /// </summary>
       [PersianName("حسابداری SqlServer")]
       AccountingSqlServer,

       [PersianName("حسابداری Sqlite")]
       AccountingSqlite,

       [PersianName("باجه Sql Server")]
       BajeSqlServer,

       [PersianName("باجه Sqlite")]
       BajeSqlite,

       [PersianName("ارسال پیام در تلگرام")]
       SendMessageTelegram,

       [PersianName("وب سایت کور کش api")]
       WebSiteCacheCore,

       [PersianName("وب سرویس کور")]
       WebServiceCore,

       /// <summary>
       /// BackUpDll alone has an explicit value, 44, so it keeps that number when members above it
       /// are added or removed.
       /// </summary>
       [PersianName("BackUpDll")]
       BackUpDll = 44,
    }
}

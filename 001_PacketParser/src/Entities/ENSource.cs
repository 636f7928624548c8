/*
 * Source codes stored as short, each member carrying a TelegramName tag and a PersianName label.
 * Values run from 0 to 57, with 34, 40 and 56 left unassigned. A cast from one of those numbers
 * still succeeds but yields no named member, and Enum.IsDefined returns false for it. Most tags
 * are '#' followed by the member name, often framed by emoji on both sides. None is 0, so it is
 * what a default ENSource holds.
 */
using PersianNameAttribute;
using TelegramNameAttribute;

namespace PacketParser.Entities
{
    //#enSource
    public enum ENSource : short
    {
        [TelegramName("#None")] [PersianName("همه موارد")] None = 0,

        /// <summary>
        /// Attributes split over separate lines still attach to the member that follows them.
        /// </summary>
        [TelegramName("💰💰#Accounting💰💰")]
        [PersianName("حسابداری")] Accounting = 1,
        [TelegramName("#Android")] [PersianName("اندروید")] Android = 2,
        [TelegramName("🏪🏦#Baje🏪🏦")] [PersianName("حسابداری شعب")]Baje = 3,
        [TelegramName("#ErrorHandlerProgrammerApp")] [PersianName("مدیریت خطاها")]ErrorHandlerProgrammerApp = 4,
        [TelegramName("🕰🕰#TimeAttendance🕰🕰")] [PersianName("حضور و غیاب")]TimeAttendance = 5,
        [TelegramName("🏓🏓#WebNP🏓🏓")] [PersianName("ارسال داده ها به هاست")]WebNP = 6,
        [TelegramName("⛑⛑#Department⛑⛑")] [PersianName("مدیریت دپارتمان")]Department = 7,
        [TelegramName("#PayamakWeb")] [PersianName("پیامک اینترنتی")]PayamakWeb = 8,
        [TelegramName("#PayamakGSM")] [PersianName("پیامک سیم کارتی")]PayamakGSM = 9,
        [TelegramName("#FarakhaneSoti")] [PersianName("فراخوان صوتی")]FarakhaneSoti = 10,
        [TelegramName("#ZeroFishNO")] [PersianName("صفر کردن شماره فیش")]ZeroFishNO = 11,

        /// <summary>
        /// The emoji here includes an invisible variation selector after each scale sign, so code
        /// matching this tag must compare the exact characters, not just what is displayed.
        /// </summary>
        [TelegramName("⚖️⚖️#ScaleDal⚖️⚖️")]
        [PersianName("ترازو")] ScaleDal = 12,
        [TelegramName("#ChekPrint")] [PersianName("چک پرینت")]ChekPrint = 13,
        [TelegramName("#Other")] [PersianName("متفرقه")]Other = 14,
        [TelegramName("#ServerTCP")] [PersianName("سرور TCP")]ServerTCP = 15,
        [TelegramName("#WebScrapper")] [PersianName("اسکرپر")]WebScrapper = 16,

        [TelegramName("🅱️🅱️#NPBackupService🅱️🅱️")] 
        [PersianName("پشتیبانگیری اینترنتی")]
        NPBackupService = 17,
        [TelegramName("#ModemCallerId")] [PersianName("مودم کالر آی دی")]ModemCallerId = 18,
        [TelegramName("👻👻#WebSite👻👻")] [PersianName("وبسایت")]WebSite = 19,
        [TelegramName("📲📲#Android_HesabYar📲📲")] [PersianName("حساب یار اندروید")]Android_HesabYar = 20,

        [TelegramName("📱👨‍#Android_SefareshGir👨📱")]
        [PersianName("سفارشگیر اندروید")]
        Android_SefareshGir = 21,
        [TelegramName("#Android_BMS")] [PersianName("BMS")]Android_BMS = 22,

        [TelegramName("✉️📩#PayamakUI✉️📩")]
        [PersianName("پیامک")] PayamakUI = 23,
        [TelegramName("#IOS_HesabYar")] [PersianName("حساب یار ios")]IOS_HesabYar = 24,

        /// <summary>
        /// The tag's name part is spelled GPSPortal, not GpsPortal as in the member name, so it
        /// cannot be built from the member name.
        /// </summary>
        [TelegramName("#GPSPortal📍📌📡")]
        [PersianName("پورتال GPS")]
        GpsPortal = 25,


        [TelegramName("😍😍#InternetUpdater😍😍")] [PersianName("بروزرسانی اینترنتی")]InternetUpdater = 26,
        [TelegramName("🌐🌐#WebService🌐🌐")] [PersianName("وب سرویس")]WebService = 27,
        [TelegramName("#Programmer")] [PersianName("برنامه نویس")]Programmer = 28,
        [TelegramName("#PrintLayout")] [PersianName("قالب پرینت اندروید")]PrintLayout = 29,


        [TelegramName("#WebService_oldOnPelvoLor")]
        [PersianName("وب سرویس قدیمی واقع در pelvoLor.example/WebService")]
        WebService_oldOnPelvoLor = 30,

        [TelegramName("#LKService")] [PersianName("سرویس مدیریت قفل")]LKService = 31,
        [TelegramName("#AttendanceMobile")] [PersianName("حضور و غیاب موبایل")]AttendanceMobile = 32,
        [TelegramName("#AttendanceWebsite")] [PersianName("حضور و غیاب وب سایت")]AttendanceWebsite = 33,

        /// <summary>
        /// 35 follows 33; 34 is not assigned.
        /// </summary>
        [TelegramName("#Advertise")] [PersianName("ثبت آگهی")]Advertise = 35,


        [TelegramName("#WebsiteWordPress")] [PersianName("سایت وردپرس")]WebsiteWordPress = 36,
        [TelegramName("#WordPressDebug")] [PersianName("خطایابی وردپرس")]WordPressDebug = 37,


        [TelegramName("☎️☎️#CallerIdWindowsService☎️☎️")]
        [PersianName("CallerIdWindowsService")]
        CallerIdWindowsService = 38,
        [TelegramName("📩📩#GaltemexWebSiteApi📩📩")] [PersianName("GaltemexWebSiteApi")]
        GaltemexWebSiteApi = 39,


        /// <summary>
        /// 41 follows 39; 40 is not assigned.
        /// </summary>
        [TelegramName("#PictureUploader")] [PersianName("PictureUploader")]
        PictureUploader = 41,



        [TelegramName("#SendMessageTelegram")] [PersianName("ارسال پیام در تلگرام")]
        SendMessageTelegram = 42,


        [TelegramName("#WebSiteCacheCore")] [PersianName("وب سایت کور کش api")]
        WebSiteCacheCore = 43,


        [TelegramName("🌍🌍#WebServiceCore🌍🌍")] [PersianName("وب سرویس کور")]
        WebServiceCore = 44,


        [TelegramName("🎊🎊#CrmPortal🎊🎊")] [PersianName("پورتال CRM")]
        CrmPortal = 45,

        [TelegramName("🌍🌍#RestApi🌍🌍")] [PersianName("سرویس های وبی")] RestApi = 46,
        [TelegramName("🌍🌍#CustomerDisplay🌍🌍")] [PersianName("نمایشگر مبلغ")] CustomerDisplay = 47,
        /// <summary>
        /// The only tag whose text after '#' is Persian rather than the member name.
        /// </summary>
        [TelegramName("#میکروسرویس گزارش خطا")] [PersianName("میکروسرویس گزارش خطا")] MicroserviceErrorReporting = 48,
        /// <summary>
        /// Differs from the member above only by the underscore and, unlike every other member,
        /// carries neither attribute, so an attribute lookup on it finds nothing.
        /// </summary>
        Microservice_ErrorReporting = 49,
        [TelegramName("🌍🌍#CustomerDisplay🌍🌍")] [PersianName("نمایشگر مبلغ")] Activation = 50,
        [TelegramName("#CallCenterClient")] [PersianName("CallCenterClient")] CallCenterClient = 51,
        [TelegramName("#Hotel")] [PersianName("هتلداری")] Hotel = 52,
        [TelegramName("🌍🌍#IssableSever🌍🌍")] [PersianName("ایزابل سرور")] IssableSever = 53,
        [TelegramName("🌍🌍#IssableUiTest🌍🌍")] [PersianName("ایزابل تست UI")] IssableUiTest = 54,
        [TelegramName("🌍🌍#TaxService🌍🌍")] [PersianName("سامانه مودیان")] TaxService = 55,
        /// <summary>
        /// 57 follows 55, leaving 56 unassigned; its PersianName label matches InternetUpdater's at
        /// 26, while its tag differs.
        /// </summary>
        [TelegramName("😍😍#Updator😍😍")] [PersianName("بروزرسانی اینترنتی")] Updator = 57
    }
}

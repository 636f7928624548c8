/*
 * Declares the enumerations for packet kinds, per-entity request and response action codes,
 * statuses, sort and search options, print choices and error codes. Most members carry a
 * PersianName attribute from the imported namespace, which attaches a display string to that
 * member. These types are plain value sets with no behaviour. Their numeric values decide what an
 * integer means once it is cast to one of them, which is why several enums pin values explicitly
 * or skip numbers. The per-entity action enums share one numbering: Unknown 0, SaveRequest 1,
 * SaveResponse 2, ReadRequest 5 and ReadResponse 6, with some adding Reset 7 and DeleteRequest 8.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// None is 0, so a zero or default value reads as no error. Members are numbered implicitly
    /// from 0 up to UnKnown at 10, so inserting a member in the middle shifts every code after it.
    /// </summary>
    public enum LkClientServerErrors
    {
        [PersianName(" بدون خطا")]
        None,
        [PersianName("نرم افزار سرور در حال اجرا نمی باشد")]
        ServerIsNotRun,
        [PersianName("کلاینت شبکه برای این نوع از محصول تنظیم نشده است")]
        ClientNumberNotSet,
        [PersianName("تعداد کلاینت های شبکه از حد مجاز عبور کرده است")]
        ClientListIsFull,
        [PersianName("سرور نمی تواند اجرا شود")]
        ServerTcpNotRun,
        [PersianName("نرم افزار سرور برای این محصول  فعال سازی نشده است")]
        ServerNotActive,
        [PersianName("عدم ارتباط با سرور")]
        CanNotConnectToserver,
        [PersianName("عدم تطابق در ارسال و در یافت پارامتر های امنیتی")]
        IncompatibilityInParameter,
        [PersianName(" خطا در دریافت آی دی کلاینت")]
        CanNotParseGuidClient,
        [PersianName(" خطای تایپ نرم افزار ناشناخته")]
        TypeUnknown,
        [PersianName(" خطای نا شناخته")]
        UnKnown
    }
    /// <summary>
    /// Stored as short. Numbering is implicit from None 0 through Settings 12.
    /// </summary>
    public enum LogPartEnum : short
    {
        None,
        Product,
        ProductGroup,
        ProductVahed,
        Customer,
        CustomerGroup,
        CustomerTitle,
        Depot,
        ProductAnbarRelation,
        HesabTree,
        User,
        GardeshTafsili,
        Settings,
        /// <summary>
        /// Pinned to 14, so 13 has no name. HyperLink through Gps follow as 15 to 23.
        /// </summary>
        ContactUs = 14,
        HyperLink,
        News,
        FileInformations,
        Reception,
        Pardakht,
        Order,
        Delivery,
        Barcode,
        Gps,
        /// <summary>
        /// Pinned to 35. Ticket through Desc (35 to 39) is the only stretch whose numbers equal the
        /// same-named PacketType members. Product is 1 here but 3 in PacketType, and AghsatAshkhas
        /// is 40 here but 81 there, so converting between the two enums by number does not keep the
        /// name.
        /// </summary>
        Ticket = 35,
        TicketDet,
        TicketPart,
        TicketStatus,
        Desc,
        AghsatAshkhas,
        AghsatShakhsi,
        ViewCheckM,
        ViewCheckSh,
        TafsilGroup,
        CallingLog,
        LastPrice,
        Tafsil,
        Moein,
        Kol,
        ProductAttribute,
        /// <summary>
        /// Closes the list at 51, after Tafsil 47, Moein 48, Kol 49 and ProductAttribute 50.
        /// </summary>
        UserLog
    }
    /// <summary>
    /// NotSet is 0, so a default value reads as not set rather than as Low.
    /// </summary>
    public enum LogSumStatus
    {
        NotSet,
        Low,
        Medium,
        High,
    }
    /// <summary>
    /// Numbered 0 to 3 with no gap, unlike the per-entity action enums that skip 3 and 4.
    /// </summary>
    public enum LoginActions
    {
        Unknown,
        LoginRequest,
        LoginResponse,
        LoginResponseProcessed,
    }
    /// <summary>
    /// Stored as short. Paid is 0, so a default or zero value reads as Paid rather than as an unset
    /// state.
    /// </summary>
    public enum LotteryStatus : short
    {
        [PersianName("پرداخت شده")]
        Paid,
        [PersianName("پرداخت نشده")]
        NotPaid,
        [PersianName("قرعه کشی شده")]
        QoreKeshiShode,
        [PersianName("قرعه کشی نشده")]
        QoreKeshiNashode,
        [PersianName("حذف شده")]
        Deleted
    }
    public enum MessageLevel
    {
        Information,
        Warning,
        Error,
        InputDataValidationErrors,
        PerformanceMonitor
    }
    /// <summary>
    /// Stored as short. Accept is 0 and therefore the default.
    /// </summary>
    public enum MessageStatus : short
    {
        Accept,
        Reject,
    }

    /// <summary>
    /// Each display string is identical to its member name.
    /// </summary>
    public enum Mode
    {
        [PersianName("Alert")]
        Alert,
        [PersianName("SaveInPhone")]
        SaveInPhone,
        [PersianName("SaveInSim")]
        SaveInSim,
    }

    /// <summary>
    /// Uses the shared action numbering: ReadRequest is pinned to 5, leaving 3 and 4 unnamed, then
    /// ReadResponse is 6 and Reset is 7. A member added after Reset would get 8.
    /// </summary>
    public enum NewsActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset
    }
    /// <summary>
    /// temp3 to temp9 hold the values 3 to 9, which places Special at 10 and Popup at 11. Removing
    /// any of them would renumber Special and Popup.
    /// </summary>
    public enum NewsType
    {
        All,
        Single,
        Article,
        temp3,
        temp4,
        temp5,
        temp6,
        temp7,
        temp8,
        temp9,
        Special,
        Popup,
    }
    /// <summary>
    /// Same numbering as NewsActions: Unknown 0, SaveRequest 1, SaveResponse 2, ReadRequest 5,
    /// ReadResponse 6, Reset 7.
    /// </summary>
    public enum NoteActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset
    }
    /// <summary>
    /// Starts at 1, so User is 1 and UserAndCustomer is 2. A default value of 0 matches no member.
    /// </summary>
    public enum NoteDisplayState
    {
        [PersianName("فقط کاربران")]
        User=1,
        [PersianName("کاربران و مشتریان")]
        UserAndCustomer
    }
    /// <summary>
    /// Stored as short, with Zarori 0, Mohem 1 and Mamoli 2. A default value therefore reads as
    /// Zarori.
    /// </summary>
    public enum NotePirority : short
    {
        [PersianName("ضروری")]
        Zarori,
        [PersianName("مهم")]
        Mohem,
        [PersianName("معمولی")]
        Mamoli,
    }

    /// <summary>
    /// Stored as short: UnRead 0, Read 1, Closed 2, Deleted 3. All is a member with value 4, so it
    /// is a distinct number rather than a combination of the others.
    /// </summary>
    public enum NoteStatus : short
    {
        [PersianName("خوانده نشده")]
        UnRead,
        [PersianName("خوانده شده")]
        Read,
        [PersianName("بسته شده")]
        Closed,
        [PersianName("حذف شده")]
        Deleted,
        [PersianName("همه")]
        All
    }

    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. It uses the shared action
    /// numbering but ends at ReadResponse 6, with no Reset.
    /// </summary>
    enum NotificationActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse
    }

    /// <summary>
    /// Ok is pinned to 1, so the members run from 1 to Buffer at 10. A default value of 0 matches
    /// no member.
    /// </summary>
    public enum NotificationEnum : short
    {
        [PersianName("بسیار خوب")]
        Ok = 1,
        [PersianName("لغو")]
        Cancel,
        [PersianName("اطلاعات")]
        Information,
        [PersianName("خطا")]
        Error,
        [PersianName("اخطار")]
        Exclamtion,
        [PersianName("سوال")]
        question,
        [PersianName("پایان سینک")]
        EndSync,
        [PersianName("در حال سینک")]
        Syncing,
        [PersianName("شروع سینک")]
        StartSync,
        [PersianName("بافر")]
        Buffer,
    }
    /// <summary>
    /// Stored as short: Insert 0, Update 1, Delete 2. A default value therefore reads as Insert.
    /// </summary>
    public enum OrderMode: short
    {
        [PersianName("Insert")]
        Insert,
        [PersianName("Update")]
        Update,
        [PersianName("Delete")]
        Delete,
    }
    /// <summary>
    /// Implicit values run from None 0 to baje 11. Tolid is 1, and Accounting (7) and
    /// TamdideAccounting (6) are separate values.
    /// </summary>
    public enum Package
    {
        None,
        Tolid,
        HoghoghVaDastmozd,
        BarCode,
        Scale,
        CallerId,
        TamdideAccounting,
        Accounting,
        Special,
        TamdideScale,
        TamdideHozor,
        baje
    }
    /// <summary>
    /// None 0, Alpha 1, Beta 2, then Stable is pinned to 4, so 3 has no name.
    /// </summary>
    public enum PackageChannel
    {
        [PersianName("همه موارد")]
        None,
        [PersianName("آلفا(تست مرحله یک)")]
        Alpha,
        [PersianName("بتا(تست مرحله دوم)")]
        Beta,
        [PersianName("منتشر شده")]
        Stable = 4,
    }
    public enum PacketAction
    {
        Save,
        Delivery
    }
    /// <summary>
    /// Implicit numbering runs from none 0 to ExecuteQuery 34, so Ticket's explicit 35 matches its
    /// place in the list. The explicit values further down fix each later block, so a member
    /// inserted above a block does not move it.
    /// </summary>
    public enum PacketType
    {
        [PersianName("نامشخص")]
        none,
        [PersianName("خطا")]
        ErrorHandler,
        [PersianName("لاگین")]
        Login,
        [PersianName("کالا")]
        Product,
        [PersianName("اشخاص")]
        Customer,
        [PersianName("فاکتور")]
        PishFactor,
        [PersianName("دریافت")]
        Reception,
        [PersianName("پرداخت")]
        Pardakht,
        [PersianName("ErrorHandleSum")]
        ErrorHandleSum,
        [PersianName("فایل")]
        File,
        [PersianName("گروه کالا")]
        ProductGroup,
        [PersianName("گروه اشخاص")]
        CustomerGroup,
        [PersianName("عنوان اشخاص")]
        CustomerTitle,
        [PersianName("حساب ها")]
        HesabTree,
        [PersianName("انبار")]
        Depot,
        [PersianName("جی پی اس")]
        GPS,
        [PersianName("موجودی کالا")]
        PrdAnbarRelation,
        [PersianName("تنظیمات")]
        ApplicationSetting,
        [PersianName("واحد کالا")]
        ProductVahed,
        [PersianName("سینک")]
        Sync,
        [PersianName("تماس با ما")]
        ContactUs,
        [PersianName("اخبار")]
        News,
        [PersianName("گردش تفصیل")]
        GardeshTafsili,
        [PersianName("هایپر لینک")]
        HyperLink,
        [PersianName("ناتیفیکیشن")]
        Notification,
        [PersianName("Send2Friend")]
        Send2Friend,
        [PersianName("کاربر حسابداری")]
        UserAcc,
        [PersianName("گردش حساب")]
        GardeshHesab,
        [PersianName("دلیوری")]
        Delivery,
        [PersianName("پیام تلگرامی")]
        TelegramMessage,
        [PersianName("Script")]
        Script,
        [PersianName("Packet")]
        Packet,

        [PersianName("بارکد")]
        Barcode,
        [PersianName("آدرس مشتری")]
        CustomerAddress,
        [PersianName("ExecuteQuery")]
        ExecuteQuery,

        [PersianName("تیکت")]
        Ticket = 35,
        [PersianName("اقلام تیکت")]
        TicketDet,
        [PersianName("TicketPart")]
        TicketPart,
        [PersianName("TicketStatus")]
        TicketStatus,

        [PersianName("شرح آماده")]
        Desc,

        /// <summary>
        /// Every Attendance member here is pinned individually, from 40 to 73. Reordering these
        /// lines does not change their numbers.
        /// </summary>
        [PersianName("AttendanceBank")]
        AttendanceBank = 40,
        [PersianName("AttendanceBankHesabType")]
        AttendanceBankHesabType = 41,
        [PersianName("AttendanceBaseYearsSalary")]
        AttendanceBaseYearsSalary = 42,
        [PersianName("AttendanceGharardad")]
        AttendanceGharardad = 43,
        [PersianName("AttendanceGroupSanavat")]
        AttendanceGroupSanavat = 44,
        [PersianName("AttendancePerEisar")]
        AttendancePerEisar = 45,
        [PersianName("AttendancePerKhedmat")]
        AttendancePerKhedmat = 46,
        [PersianName("AttendancePerKhedmatPlace")]
        AttendancePerKhedmatPlace = 47,
        [PersianName("AttendancePerPart")]
        AttendancePerPart = 48,
        [PersianName("AttendancePerSalaryType")]
        AttendancePerSalaryType = 49,
        [PersianName("AttendancePerTypeEstekhdam")]
        AttendancePerTypeEstekhdam = 50,
        [PersianName("AttendancePerWorkTitle")]
        AttendancePerWorkTitle = 51,
        [PersianName("AttendancePerson")]
        AttendancePerson = 52,
        [PersianName("AttendancePersonGroup")]
        AttendancePersonGroup = 53,
        [PersianName("AttendancePersonTitle")]
        AttendancePersonTitle = 54,
        [PersianName("AttendanceAttSanad")]
        AttendanceAttSanad = 55,
        [PersianName("AttendanceShiftCodeing")]
        AttendanceShiftCodeing = 56,
        [PersianName("AttendanceShiftDet")]
        AttendanceShiftDet = 57,
        [PersianName("AttendanceShiftProgrammableDet")]
        AttendanceShiftProgrammableDet = 58,
        [PersianName("AttendanceShiftMain")]
        AttendanceShiftMain = 59,
        [PersianName("AttendanceCompany")]
        AttendanceCompany = 60,
        [PersianName("AttendanceHoliday")]
        AttendanceHoliday = 61,
        [PersianName("AttendanceRptGen")]
        AttendanceRptGen = 62,
        [PersianName("AttendanceRptGenDet")]
        AttendanceRptGenDet = 63,
        [PersianName("AttendanceAgreedDeduction")]
        AttendanceAgreedDeduction = 64,
        [PersianName("AttendanceFish")]
        AttendanceFish = 65,
        [PersianName("AttBenefitsDeductions")]
        AttBenefitsDeductions = 66,
        [PersianName("AttendanceTaxTable")]
        AttendanceTaxTable = 67,
        [PersianName("AttendanceAttTaradodDet")]
        AttendanceAttTaradodDet = 68,
        [PersianName("AttendanceLogOnPersonel")]
        AttendanceLogOnPersonel = 69,
        [PersianName("AttendanceMorakhasidaily")]
        AttendanceMorakhasidaily = 70,
        [PersianName("AttendanceMorakhasiCodeing")]
        AttendanceMorakhasiCodeing = 71,
        [PersianName("AttendanceLogUsers")]
        AttendanceLogUsers = 72,
        [PersianName("AttendanceUserAttendance")]
        AttendanceUserAttendance = 73,

        /// <summary>
        /// Pinned to 80, so 74 to 79 are unnamed. AghsatAshkhas, AghsatShakhsi and Modem follow as
        /// 81, 82 and 83.
        /// </summary>
        [PersianName("ویزیت")]
        Visit = 80,
        [PersianName("اقساط اشخاص")]
        AghsatAshkhas,
        [PersianName("اقساط شخصی")]
        AghsatShakhsi,
        [PersianName("مودم")]
        Modem,


        /// <summary>
        /// Pinned to 85, so 84 is unnamed. ViewCheckSh through AttendanceLogOnAlarm follow as 86 to
        /// 91.
        /// </summary>
        [PersianName("چک اشخاص")]
        ViewCheckM = 85,
        [PersianName("چک شخصی")]
        ViewCheckSh,
        [PersianName("سطوح تفصیل")]
        TafsilGroup,
        [PersianName("تماس ها")]
        CallingLog,
        [PersianName("آخرین قیمت فاکتور")]
        LastPrice,
        [PersianName("AttendanceLogOnAdmin")]
        AttendanceLogOnAdmin,
        [PersianName("AttendanceLogOnAlarm")]
        AttendanceLogOnAlarm,
        /// <summary>
        /// 92 is the value Kol would get implicitly anyway. Moein, Tafsil and WebProductAttribute
        /// follow as 93, 94 and 95.
        /// </summary>
        [PersianName("حساب کل")]
        Kol =92,
        [PersianName("حساب معین")]
        Moein,
        [PersianName("حساب تفصیل")]
        Tafsil,

        [PersianName("WebProductAttribute")]
        WebProductAttribute,

        /// <summary>
        /// 96 again equals the implicit value. PrdAnbarGardani through IntroductionMethod then run
        /// 97 to 104.
        /// </summary>
        [PersianName("لاگ کاربر")]
        UserLog = 96,

        [PersianName("انبارگردانی")]
        PrdAnbarGardani,
        [PersianName("سند")]
        Sanad,
        [PersianName("انتقال کالا بین انبارها")]
        DepEnteghal,
        [PersianName("قفل های مشتری")]
        LkInfo,
        [PersianName("عملیات اسناد دریافتنی")]
        CheckMOperation,
        [PersianName("عملیات اسناد پرداختنی")]
        CheckShOperation,
        [PersianName("سریال کالاها")]
        PrdSerial,
        [PersianName("نحوه آشنایی")]
        IntroductionMethod,

        /// <summary>
        /// Pinned to 108, so 105 to 107 are unnamed. SanadPrint through AttPersonLeave follow as
        /// 109 to 118.
        /// </summary>
        [PersianName("وضعیت اسناد")]
        SanadStatusReport = 108,
        [PersianName("SanadPrint")]
        SanadPrint,
        [PersianName("EntitySync")]
        EntitySync,
        [PersianName("VisitorArea")]
        VisitorArea,
        [PersianName("Account")]
        Account,
        [PersianName("نقش اشخاص")]
        CustomerRole,
        [PersianName("یادداشت")]
        Note,
        [PersianName("لاگین سامانه مودیان")]
        TaxLogin,
        [PersianName("ارسال صورت حساب به سامانه مودیان")]
        TaxSendOrder,
        [PersianName("پیگیری صورت حساب از سامانه مودیان")]
        TaxTrackingOrder,
        [PersianName("")]
        AttPersonLeave,
        /// <summary>
        /// Takes 119, and it is the only PacketType member declared without a PersianName
        /// attribute.
        /// </summary>
        DiscountCoupon
        
    }
    public enum PagingPosition
    {
        GotoStartPage,
        GotoEndPage,
    }
    /// <summary>
    /// Shared action numbering through Reset 7.
    /// </summary>
    public enum PardakhtActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset
    }
    /// <summary>
    /// None 0, Usual 1, Deleted 2. A default value reads as None.
    /// </summary>
    public enum PardakhtSt
    {
        None,
        Usual,
        Deleted
    }
    /// <summary>
    /// Stored as short. ShowSendForm is 0 and therefore the default.
    /// </summary>
    public enum PayamakSendStatus : short
    {
        [PersianName("نمایش فرم ارسال")]
        ShowSendForm,
        [PersianName("ارسال فوری")]
        ImedSend,
        [PersianName("غیرفعال")]
        Disable,
    }
    public enum PayementType
    {
        [PersianName("None")]
        None,
        [PersianName("نقدی")]
        Naghdi,
    }

    /// <summary>
    /// None 0, Online 1, Credit 2, InPlace 3. A default value is None.
    /// </summary>
    public enum PaymentMethod
    {
        [PersianName("افزایش اعتبار")]
        None,
        [PersianName("انلاین")]
        Online,
        [PersianName("کسر از اعتبار")]
        Credit,
        [PersianName("در محل")]
        InPlace,
    }
    /// <summary>
    /// Stored as short: None 0, Percent 1, Price 2.
    /// </summary>
    public enum PercentageMode : short
    {
        [PersianName("نامشخص")]
        None,
        [PersianName("درصد")]
        Percent,
        [PersianName("مبلغ")]
        Price,
    }
    public enum PlaceError
    {
        Unknown,
        ThreadException,
        HandledException,
        UnHandledException
    }
    /// <summary>
    /// Stored as byte, with members 0 to 3 and None as the default.
    /// </summary>
    public enum PrdAnarGardaniDetStatus : byte
    {
        [PersianName("تعیین نشده")]
        None,
        [PersianName("مطابقت موجودی")]
        Motabeghat,
        [PersianName("اضافات")]
        Ezafat,
        [PersianName("کسورات")]
        Kosorat,

    }
    /// <summary>
    /// Shared action numbering ending at ReadResponse 6, with no Reset.
    /// </summary>
    public enum PrdAnbarRelationActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse
    }
    /// <summary>
    /// Shared action numbering through Reset 7, plus DeleteRequest at 8.
    /// </summary>
    public enum PrdGroupActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
        [PersianName("درخواست حذف")]
        DeleteRequest
    }
    /// <summary>
    /// Shared action numbering through Reset 7.
    /// </summary>
    public enum PrdVahedActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset
    }
    public enum PrintFormat
    {
        [PersianName("Html")]
        Html,
        [PersianName("Text")]
        Text,
    }
    /// <summary>
    /// Starts at 1: Fromorder is 1 and FromGardesh is 2. A default value of 0 matches no member.
    /// </summary>
    public enum PrintSourceInBaje : short
    {
        Fromorder=1,
        FromGardesh
    }
    /// <summary>
    /// none is 8 and PishFactor is 9, so the default value 0 reads as Sell rather than none.
    /// </summary>
    public enum PrintType
    {
        [PersianName("فروش")]
        Sell,
        [PersianName("خرید")]
        Buy,
        [PersianName("برگشت از فروش")]
        BackSell,
        [PersianName("برگشت از خرید")]
        BackBuy,
        [PersianName("دریافت")]
        Reception,
        [PersianName("پرداخت")]
        Payement,
        [PersianName("گردش تفصیلی")]
        GardeshTafsili,
        [PersianName("گردش تجمیعی")]
        GardeshTajmi,
        [PersianName("نامشخص")]
        none,
        [PersianName("پیش فاکتور")]
        PishFactor
    }
    /// <summary>
    /// Stored as short: Low 0, Medium 1, High 2.
    /// </summary>
    public enum Priority : short
    {
        Low,
        Medium,
        High
    }
    /// <summary>
    /// Same numbers as PrdGroupActions, ending with DeleteRequest at 8.
    /// </summary>
    public enum ProductActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
        [PersianName("درخواست حذف")]
        DeleteRequest,

    }
    /// <summary>
    /// Starts at 1, with DepotDefault 1 to EnableMojodiManfi 3. Zero has no name.
    /// </summary>
    public enum ProductMojodiSt
    {
        DepotDefault=1,
        DisableMojodiManfi,
        EnableMojodiManfi
    }

    /// <summary>
    /// All 0 through JustVahed 4, then None is pinned to 10, leaving 5 to 9 unnamed. The default
    /// value is All, not None.
    /// </summary>
    public enum ProductSearchOption
    {
        [PersianName("تمامی موارد")]
        All = 0,
        [PersianName("کد یا نام")]
        CodeOrName,
        [PersianName("نام کالا")]
        JustName,
        [PersianName("کد کالا")]
        JustCode,
        [PersianName("واحد")]
        JustVahed,
        [PersianName("هیچکدام")]
        None = 10
    }

    /// <summary>
    /// Asc and Desc alternate, so every Asc member is even (0, 2, 4, 6) and every Desc member is
    /// the following odd number.
    /// </summary>
    public enum ProductSort
    {
        [PersianName("نام سعودی")]
        NameAsc,
        [PersianName("نام نزولی")]
        NameDesc,
        [PersianName("کد سعودی")]
        CodeAsc,
        [PersianName("کد نزولی")]
        CodeDesc,
        [PersianName("قیمت سعودی")]
        PriceAsc,
        [PersianName("قیمت نزولی")]
        PriceDesc,
        [PersianName("موجودی سعودی")]
        AmontAsc,
        [PersianName("موجودی نزولی")]
        AmontDesc
    }
    /// <summary>
    /// Unknown 0, ExecuteRequest 1, ExecuteResponse 2, with no gap.
    /// </summary>
    public enum QueryActions
    {
        Unknown,
        ExecuteRequest,
        ExecuteResponse
    }
    /// <summary>
    /// Stored as short and starting at 101, so 0 matches no member. From GardesheQT 102 to
    /// HavaleBeyneAnbarDec 119, each QT member is even and its Dec partner is the next odd number.
    /// Discount is 120 and Bazaryab is 121.
    /// </summary>
    public enum RPTProductsReportType : short
    {
        Sood = 101, 
        GardesheQT,
        GardesheDec,
        SellQT,
        SellDec,
        BuyQT,
        BuyDec,
        BSellQT,
        BSellDec,
        BBuyQT,
        BBuyDec,
        Tolid_In_QT,
        Tolid_In_Dec,
        Tolid_Out_QT,
        Tolid_Out_Dec,
        ZayeatQT,
        ZayeatDec,
        HavaleBeyneAnbarQT,
        HavaleBeyneAnbarDec,
        Discount,
        Bazaryab,
    }
    /// <summary>
    /// None 0, Read 1, UnRead 2, Both 3. NoteStatus numbers these the other way round (UnRead 0,
    /// Read 1), so converting between the two by number does not keep the meaning.
    /// </summary>
    public enum ReadStatus : short
    {
        [PersianName("نامشخص")]
        None,
        [PersianName("خوانده شده")]
        Read,
        [PersianName("خوانده نشده")]
        UnRead,
        [PersianName("هر دو")]
        Both,

    }
    /// <summary>
    /// Shared action numbering through Reset 7.
    /// </summary>
    public enum ReceptionActions
    {
        [PersianName("نامشخص")]
        Unknown,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest=5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
    }
    /// <summary>
    /// Values are not in declaration order: InProcess is 1, Completion 2 and VoidedResid 3.
    /// Anything that orders members by value, such as Enum.GetValues, lists Completion before
    /// VoidedResid.
    /// </summary>
    public enum ResidState
    {
        [PersianName("نامشخص")]
        None,
        [PersianName("در جریان")]
        InProcess,
        [PersianName("باطل شده")]
        VoidedResid = 3,
        [PersianName("تکمیل")]
        Completion = 2
    }
    /// <summary>
    /// Failed is 0, so a default value reads as failure.
    /// </summary>
    public enum ResponseResult
    {
        Failed,
        Succeeded
    }

    /// <summary>
    /// Success is 0, so a default value reads as success. This is the opposite of ResponseResult,
    /// where 0 is Failed.
    /// </summary>
    public enum ResponseStatus
    {
        [PersianName("موفق")]
        Success,
        [PersianName("فایل پیدا نشد")]
        FileNotFound,
        [PersianName("نام کاربری یا رمز عبور اشتباه است")]
        InvalidUserOrPassword,
        [PersianName("خطا در سرور")]
        ErrorInServer,
        [PersianName("خطا در پارامترها")]
        ErrorInParameters,
        [PersianName("خطا در کلاینت")]
        ErrorInClient,
        [PersianName("شما مجاز به استفاده از این سرویس نیستید")]
        ErrorInAccess,
        [PersianName("سرور موقتا در دسترس نیست")]
        ServerUnAvailable,
        /// <summary>
        /// RequestTimeout (8), BadGateway, GatewayTimeout, NotFound and MethodNotAllowed (12) carry
        /// identical display text, so that text alone cannot tell these five members apart.
        /// </summary>
        [PersianName("سمت سرور پاسخ دهنده ای یافت نشد")]
        RequestTimeout,
        [PersianName("سمت سرور پاسخ دهنده ای یافت نشد")]
        BadGateway,
        [PersianName("سمت سرور پاسخ دهنده ای یافت نشد")]
        GatewayTimeout,
        [PersianName("سمت سرور پاسخ دهنده ای یافت نشد")]
        NotFound,
        [PersianName("سمت سرور پاسخ دهنده ای یافت نشد")]
        MethodNotAllowed,
        [PersianName("سرور در حال بروزر سانی است یا برای لحظاتی در دسترس نیست مجددا سعی کنید")]
        ServiceUnavailable,
        [PersianName("خطا 400 درخواست شما برای سرور معتبر نیست")]
        BadRequest,
        /// <summary>
        /// Last member, with value 15.
        /// </summary>
        [PersianName("از سمت سرور به دلایل مشخص نتیجه ای بازنگردانده نشد")]
        ErrorHandledByUser
    }
}

/*
 * Declares the suite's shared code lists as enums. Most members have fixed numbers, and many carry
 * a PersianName display label. FileManagement_Parts members also carry local and remote folder
 * attributes. A member with no explicit value takes the previous value plus one, so inserting a
 * member shifts every later number, while explicit values and placeholders such as temp3 keep
 * numbers fixed. Several enums use short, so their values fit in 16 bits. None is marked [Flags],
 * so a bitwise combination matches no member unless some member happens to have that number.
 */
using LocalFilePathAttribute;
using PersianNameAttribute;
using RemoteFilePathAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Backed by short; None is 0, which is also what a zero-initialized field of this type holds.
    /// </summary>
    public enum Scale_DLL_Status : short
    {
        None = 0,
        Disconected = 1,
        Run = 2,
        Busy = 3,
        NoSignal = 4,
        ReadInputData = 5,
        Refresh = 6
    }
    /// <summary>
    /// Numbering puts NotSet at 0 and Low at 1, one step above Priority, whose Low is 0. Casting
    /// LogSumStatus.Low (1) straight to Priority therefore gives Priority.Medium, so convert
    /// between the two by name.
    /// </summary>
    public enum LogSumStatus
    {
        NotSet = 0,
        Low = 1,
        Medium = 2,
        High = 3
    }
    /// <summary>
    /// Values are explicit and out of declaration order (0, 1, 2, 8, 16, 5, 3, 7). Enum.GetValues
    /// returns members sorted by value, so a list built from it reads none, delivered,
    /// notDelivered, canceled, blacklist, pending, send2operator, delivered2operator. Without
    /// [Flags], 8 | 16 = 24 names no member.
    /// </summary>
    public enum SmsDelivery
    {
        [PersianName("وضعیتی دریافت نشده")]
        none = 0,
        [PersianName("رسیده به گوشی")]
        delivered = 1,
        [PersianName("نرسیده به گوشی")]
        notDelivered = 2,
        [PersianName("رسیده به مخابرات")]
        send2operator = 8,
        [PersianName("نرسیده به مخابرات")]
        delivered2operator = 16,
        [PersianName("لیست سیاه")]
        blacklist = 5,
        [PersianName("کنسل شده")]
        canceled = 3,
        [PersianName("در انتظار تحویل به گوشی")]
        pending = 7,
    }
    /// <summary>
    /// Each label is the same as the member name, so a label lookup and ToString give the same
    /// text.
    /// </summary>
    public enum PrintFormat
    {
        [PersianName("Html")]
        Html = 0,
        [PersianName("Text")]
        Text = 1
    }
    public enum PlaceError
    {
        Unknown = 0,
        ThreadException = 1,
        HandledException = 2,
        UnHandledException = 3
    }
    public enum MessageLevel
    {
        Information = 0,
        Warning = 1,
        Error = 2,
        InputDataValidationErrors = 3,
        PerformanceMonitor = 4
    }

    /// <summary>
    /// Only none is pinned to 0 and the rest count up from it: MojodoKala_SaveOrder is 1, Temp 2
    /// and SerialKala 3. Adding a member anywhere but the end renumbers those after it.
    /// </summary>
    public enum SMSSendType
    {
        none = 0,
        MojodoKala_SaveOrder,
        Temp,
        SerialKala
    }
    /// <summary>
    /// All is 0, so a zero-initialized setting selects All rather than Start, End or Equal.
    /// </summary>
    public enum SearchLocation
    {
        [PersianName("هرکجا")]
        All = 0,
        [PersianName("ابتدا")]
        Start = 1,
        [PersianName("انتها")]
        End = 2,
        [PersianName("همسان")]
        Equal = 3
    }
    /// <summary>
    /// Values run 0 to 4 with no gaps, and All is the zero default.
    /// </summary>
    public enum ProductSearchOption
    {
        [PersianName("تمامی موارد")]
        All = 0,
        [PersianName("کد یا نام")]
        CodeOrName = 1,
        [PersianName("نام کالا")]
        JustName = 2,
        [PersianName("کد کالا")]
        JustCode = 3,
        [PersianName("واحد")]
        JustVahed = 4,
    }
    /// <summary>
    /// Each sort key has an ascending member at an even value and its descending member at the next
    /// odd value, from NameAsc 0 and NameDesc 1 up to AmontAsc 6 and AmontDesc 7. So value ^ 1
    /// flips the direction, e.g. 4 ^ 1 = 5 turns PriceAsc into PriceDesc, and value / 2 gives the
    /// key's position.
    /// </summary>
    public enum ProductSort
    {
        [PersianName("نام سعودی")]
        NameAsc = 0,
        [PersianName("نام نزولی")]
        NameDesc = 1,
        [PersianName("کد سعودی")]
        CodeAsc = 2,
        [PersianName("کد نزولی")]
        CodeDesc = 3,
        [PersianName("قیمت سعودی")]
        PriceAsc = 4,
        [PersianName("قیمت نزولی")]
        PriceDesc = 5,
        [PersianName("موجودی سعودی")]
        AmontAsc = 6,
        [PersianName("موجودی نزولی")]
        AmontDesc = 7,

    }
    /// <summary>
    /// Success is the only zero member, so a zero-initialized status reads as Success until it is
    /// set.
    /// </summary>
    public enum ResponseStatus
    {
        [PersianName("موفق")]
        Success = 0,
        [PersianName("فایل پیدا نشد")]
        FileNotFound = 1,
        [PersianName("نام کاربری یا رمز عبور اشتباه است")]
        InvalidUserOrPassword = 2,
        [PersianName("خطا در سرور")]
        ErrorInServer = 3,
        [PersianName("خطا در پارامترها")]
        ErrorInParameters = 4,
        [PersianName("خطا در کلاینت")]
        ErrorInClient = 5
    }
    /// <summary>
    /// Backed by short, with contiguous values 0 through 7 and None at zero.
    /// </summary>
    public enum ServerStatusForClient : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("ارسال شده")]
        Sent = 1,
        [PersianName("تحویل شده")]
        Delivered = 2,
        [PersianName("خطا در ارسال")]
        SendError = 3,
        [PersianName("خطا در تحویل")]
        DeliveryError = 4,
        [PersianName("تحویل مستقیم")]
        DirectDelivery = 5,
        [PersianName("متصل به فاکتور")]
        LinkToOrder = 6,
        [PersianName("بررسی شده")]
        Seen = 7
    }
    /// <summary>
    /// Backed by short; None (0) is the zero default, and Movaghat (1) and Daemi (2) follow it.
    /// </summary>
    public enum SanadSt : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("موقت")]
        Movaghat = 1,
        [PersianName("دائم")]
        Daemi = 2
    }
    /// <summary>
    /// Accept is 0, so an unset value reads as Accept rather than Reject.
    /// </summary>
    public enum MessageStatus : short
    {
        Accept = 0,
        Reject = 1
    }
    /// <summary>
    /// Only All is given a value and the rest count up: Single is 1, Article 2, temp3 through temp9
    /// are 3 to 9, Special 10 and Popup 11. Removing or adding a placeholder would shift Special
    /// and Popup.
    /// </summary>
    public enum NewsType
    {
        All = 0,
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
        Popup
    }
    /// <summary>
    /// Backed by short. Every member carries both a LocalFilePath and a RemoteFilePath attribute,
    /// but only some carry a PersianName. Code that reads the label by reflection must therefore
    /// handle a member without one, such as Slider. Local paths starting with .\ are relative, not
    /// rooted, and the verbatim strings keep their backslashes literal.
    /// </summary>
    public enum FileManagement_Parts : short
    {
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("نامشخص")]
        None = 0,
        [LocalFilePath("")]
        [RemoteFilePath("slider")]
        Slider = 1,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        LogoIconBanner = 2,
        /// <summary>
        /// PicPrd and PicPrdGroup both sit under .\Pictures, and PicPrdGroup nests one level deeper
        /// in PRDGroup.
        /// </summary>
        [LocalFilePath(@".\Pictures")]
        [RemoteFilePath("products")]
        PicPrd = 3,
        [LocalFilePath(@".\Pictures\Persons")]
        [RemoteFilePath("customers")]
        PicCustomer = 4,
        [LocalFilePath(@".\Pictures\Signs")]
        [RemoteFilePath("")]
        PicSign = 5,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        Ticket = 6,
        [LocalFilePath("")]
        [RemoteFilePath("Other")]
        Other = 7,
        [LocalFilePath(@".\Pictures\PRDGroup")]
        [RemoteFilePath("ProductsGroup")]
        PicPrdGroup = 8,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("پشتیبان گیری اینترنتی")]
        NPBackupService = 9,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        Temp = 10,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        Global = 11,



        /// <summary>
        /// Numbering continues straight on from Global (11), so Accounting is 12; the blank lines
        /// above have no effect on values.
        /// </summary>
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("حسابداری")]
        Accounting = 12,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("باجه")]
        Baje = 13,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("ترازو")]
        ScaleDal = 14,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("حضور و غیاب")]
        TimeAttendance = 15,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        SharedFiles = 16,
        /// <summary>
        /// PicPrdOthers and Pictures name the same local folder, spelled in lowercase. On a
        /// case-insensitive file system this is the same folder as PicPrd's .\Pictures.
        /// </summary>
        [LocalFilePath(@".\pictures")]
        [RemoteFilePath("")]
        PicPrdOthers = 17,
        [LocalFilePath(@".\pictures")]
        [RemoteFilePath("")]
        Pictures = 18,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        Stimulsoft2018 = 19,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        Stimulsoft2013 = 20,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("وب سرویس")]
        WebService = 21,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        WebSms = 22,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        WebGsm = 23,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("چک پرینت")]
        ChequePrint = 24,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("حسابیار")]
        Hesabyar = 25,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("پیامک")]
        Sms = 26,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("بروززسانی اینترنتی")]
        InternetUpdate = 27,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("گزارش ساز پویا")]
        DynamicReportBuilder = 28,
        [LocalFilePath("")]
        [RemoteFilePath("")]
        [PersianName("WebNp")]
        WebNp = 29,
    }
    /// <summary>
    /// Backed by short; ascending value order is Zarori (0), Mohem (1), Mamoli (2), and Zarori is
    /// the zero default.
    /// </summary>
    public enum NotePirority : short
    {
        [PersianName("ضروری")]
        Zarori = 0,
        [PersianName("مهم")]
        Mohem = 1,
        [PersianName("معمولی")]
        Mamoli = 2
    }
    /// <summary>
    /// All (4) follows the four states 0 to 3, so a test value &lt; NoteStatus.All separates a
    /// concrete state from All.
    /// </summary>
    public enum NoteStatus : short
    {
        [PersianName("خوانده نشده")]
        UnRead = 0,
        [PersianName("خوانده شده")]
        Read = 1,
        [PersianName("بسته شده")]
        Closed = 2,
        [PersianName("حذف شده")]
        Deleted = 3,
        [PersianName("همه")]
        All = 4
    }
    /// <summary>
    /// Backed by short; None is 0 and the named states run 1 to 7, with Closed last.
    /// </summary>
    public enum TicketStatusEnum : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("شروع")]
        Start = 1,
        [PersianName("اظهار خطا")]
        RemarkError = 2,
        [PersianName("رفع خطا")]
        Troubleshooting = 3,
        [PersianName("مشتری جدید")]
        NewCustomer = 4,
        [PersianName("تحت بررسی")]
        UnderInvestigation = 5,
        [PersianName("در دست اقدام")]
        Ongoing = 6,
        [PersianName("بسته شده")]
        Closed = 7
    }
    /// <summary>
    /// Both is 3, which equals Read | UnRead (1 | 2). Without [Flags], ToString on 3 still returns
    /// Both, and HasFlag on Both reports both Read and UnRead as set.
    /// </summary>
    public enum ReadStatus
    {
        None = 0,
        Read = 1,
        UnRead = 2,
        Both = 3
    }
    /// <summary>
    /// none is 8, not 0, so a zero-initialized value is Sell; PishFactor follows at 9.
    /// </summary>
    public enum PrintType
    {
        [PersianName("فروش")]
        Sell = 0,
        [PersianName("خرید")]
        Buy = 1,
        [PersianName("برگشت از فروش")]
        BackSell = 2,
        [PersianName("برگشت از خرید")]
        BackBuy = 3,
        [PersianName("دریافت")]
        Reception = 4,
        [PersianName("پرداخت")]
        Payement = 5,
        [PersianName("گردش تفصیلی")]
        GardeshTafsili = 6,
        [PersianName("گردش تجمیعی")]
        GardeshTajmi = 7,
        [PersianName("نامشخص")]
        none = 8,
        [PersianName("پیش فاکتور")]
        PishFactor = 9
    }
    /// <summary>
    /// Backed by short. All is 0 and None is 11, so the zero default is All, not None. temp6
    /// through temp9 fill 6 to 9, so Hesab stays at 10.
    /// </summary>
    public enum HesabType : short
    {
        All = 0,
        Customers = 1,
        Hazine = 2,
        Bardasht = 3,
        Sandogh = 4,
        Bank = 5,
        temp6 = 6,
        temp7 = 7,
        temp8 = 8,
        temp9 = 9,
        Hesab = 10,
        None = 11
    }
    /// <summary>
    /// Values run 0 to 10 without gaps, with None at 0.
    /// </summary>
    public enum LkClientServerErrors
    {
        [PersianName(" بدون خطا")]
        None = 0,
        [PersianName("نرم افزار سرور در حال اجرا نمی باشد")]
        ServerIsNotRun = 1,
        [PersianName("کلاینت شبکه برای این نوع از محصول تنظیم نشده است")]
        ClientNumberNotSet = 2,
        [PersianName("تعداد کلاینت های شبکه از حد مجاز عبور کرده است")]
        ClientListIsFull = 3,
        [PersianName("سرور نمی تواند اجرا شود")]
        ServerTcpNotRun = 4,
        [PersianName("نرم افزار سرور برای این محصول  فعال سازی نشده است")]
        ServerNotActive = 5,
        [PersianName("عدم ارتباط با سرور")]
        CanNotConnectToserver = 6,
        [PersianName("عدم تطابق در ارسال و در یافت پارامتر های امنیتی")]
        IncompatibilityInParameter = 7,
        [PersianName(" خطا در دریافت آی دی کلاینت")]
        CanNotParseGuidClient = 8,
        [PersianName(" خطای تایپ نرم افزار ناشناخته")]
        TypeUnknown = 9,
        [PersianName(" خطای نا شناخته")]
        UnKnown = 10
    }
    /// <summary>
    /// Values 0 to 11 are explicit and contiguous. As a plain enum, one value holds a single
    /// package, never a set of them.
    /// </summary>
    public enum Package
    {
        None = 0,
        Tolid = 1,
        HoghoghVaDastmozd = 2,
        BarCode = 3,
        Scale = 4,
        CallerId = 5,
        TamdideAccounting = 6,
        Accounting = 7,
        Special = 8,
        TamdideScale = 9,
        TamdideHozor = 10,
        baje = 11
    }
    /// <summary>
    /// Backed by short; General is 0 and the zero default.
    /// </summary>
    public enum HozoorPackage : short
    {
        [PersianName("عمومی")]
        General = 0,
        [PersianName("باشگاهی")]
        Bashgahi = 1
    }
    /// <summary>
    /// The first three values are 0 to 2 and the rest are 1000, 2000, 3000 and 10000. A single
    /// comparison against 1000 separates the two groups, and the larger values compare in the order
    /// ForoshgahiSade &lt; ForoshgahiMotavaset &lt; ForoshgahiPishrafteh &lt; Jame.
    /// </summary>
    public enum Level_Accounting
    {
        none = 0,
        LkIsDissconnected = 1,
        Activating = 2,
        ForoshgahiSade = 1000,
        ForoshgahiMotavaset = 2000,
        ForoshgahiPishrafteh = 3000,
        Jame = 10000
    }
    /// <summary>
    /// Backed by short; LevelN equals N for N from 1 to 5, so (Level_Hozor)3 is Level3, and None is
    /// 0.
    /// </summary>
    public enum Level_Hozor : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 1")]
        Level1 = 1,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 2")]
        Level2 = 2,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 3")]
        Level3 = 3,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 4")]
        Level4 = 4,
        [PersianName("حضور-غیاب و حقوق - دستمزد سطح 5")]
        Level5 = 5
    }
    /// <summary>
    /// Backed by short. Value 5 is unused, so Beyzi is 6, and (Shape)5 is a value that
    /// Enum.IsDefined rejects.
    /// </summary>
    public enum Shape : short
    {
        None = 0,
        Moraba = 1,
        Mostatil = 2,
        Mosalas = 3,
        Dayere = 4,
        Beyzi = 6,
        Lozi = 7,
        Zozanaghe = 8,
        MokabMostatil = 9
    }
    /// <summary>
    /// Mohit_Masahat is 0 and the zero default; Mohit and Masahat are 1 and 2.
    /// </summary>
    public enum ShapeInfo : short
    {
        Mohit_Masahat = 0,
        Mohit = 1,
        Masahat = 2
    }
    public enum Priority
    {
        Low = 0,
        Medium = 1,
        High = 2
    }
    /// <summary>
    /// No values are given, so GotoStartPage is 0 and GotoEndPage is 1; swapping their order swaps
    /// their numbers.
    /// </summary>
    public enum PagingPosition
    {
        GotoStartPage,
        GotoEndPage
    }
    public enum Mode
    {
        [PersianName("Alert")]
        Alert = 0,
        [PersianName("SaveInPhone")]
        SaveInPhone = 1,
        [PersianName("SaveInSim")]
        SaveInSim = 2
    }
    /// <summary>
    /// ShowSendForm is 0 and the zero default; values run 0 to 2.
    /// </summary>
    public enum PayamakSendStatus
    {
        [PersianName("نمایش فرم ارسال")]
        ShowSendForm = 0,
        [PersianName("ارسال فوری")]
        ImedSend = 1,
        [PersianName("غیرفعال")]
        Disable = 2
    }
    /// <summary>
    /// Starts at 1 with no zero member, so default(ProductMojodiSt) is 0, a value with no name.
    /// ToString returns "0" for it, and Enum.IsDefined returns false.
    /// </summary>
    public enum ProductMojodiSt
    {
        DepotDefault = 1,
        DisableMojodiManfi = 2,
        EnableMojodiManfi = 3
    }
    /// <summary>
    /// None is 0 yet carries its own label, so a label list built from every member includes it as
    /// an entry.
    /// </summary>
    public enum PaymentMethod
    {
        [PersianName("افزایش اعتبار")]
        None = 0,
        [PersianName("انلاین")]
        Online = 1,
        [PersianName("کسر از اعتبار")]
        Credit = 2,
        [PersianName("در محل")]
        InPlace = 3
    }
    /// <summary>
    /// None is 0 and Usual is 1, so a zero-initialized value reads as None, not Usual.
    /// </summary>
    public enum PardakhtSt
    {
        None = 0,
        Usual = 1,
        Deleted = 2
    }
    /// <summary>
    /// Backed by short; None (0) sits below all (1), so the zero default is None.
    /// </summary>
    public enum GardeshHesab : short
    {
        None = 0,
        all = 1,
        Between = 2,
        Last = 3,
        inDate = 4
    }
    /// <summary>
    /// Syncing is 0, so a zero-initialized value reads as Syncing until Synced (1) is assigned.
    /// </summary>
    public enum SyncStatus
    {
        Syncing = 0,
        Synced = 1
    }
    /// <summary>
    /// Save is 0 and the default; Delivery is 1.
    /// </summary>
    public enum PacketAction
    {
        Save = 0,
        Delivery = 1
    }
    /// <summary>
    /// Backed by short. Only UnKnown is given a value, so the rest count up: DirectLabor 1,
    /// inDirectLabor 2, FactoryOverhead 3, Other 4. Inserting a member shifts every value after it.
    /// </summary>
    public enum HazineType : short
    {
        /// <summary>
        /// نامشخص
        /// </summary>
        [PersianName("نامشخص")]
        UnKnown = 0,
        /// <summary>
        /// دستمزد مستقیم
        /// </summary>
        [PersianName("دستمزد مستقیم")]
        DirectLabor,
        /// <summary>
        /// دستمزد غیر مستقیم
        /// </summary>
        [PersianName("دستمزد غیر مستقیم")]
        inDirectLabor,
        /// <summary>
        /// سربار کارخانه
        /// </summary>
        [PersianName("سربار کارخانه")]
        FactoryOverhead,
        /// <summary>
        /// سایر هزینه های تولید
        /// </summary>
        [PersianName("سایر هزینه های تولید")]
        Other
    }
    /// <summary>
    /// Backed by short, with 13 and 24 to 34 unused. Outside Ticket through Desc, its numbers
    /// differ from PacketType's: LogPartEnum.Product (1) cast to PacketType gives ErrorHandler, and
    /// AghsatAshkhas (40) gives AttendanceBank. Convert between them by name.
    /// </summary>
    public enum LogPartEnum : short
    {
        None = 0,
        Product = 1,
        ProductGroup = 2,
        ProductVahed = 3,
        Customer = 4,
        CustomerGroup = 5,
        CustomerTitle = 6,
        Depot = 7,
        ProductAnbarRelation = 8,
        HesabTree = 9,
        User = 10,
        GardeshTafsili = 11,
        Settings = 12,
        ContactUs = 14,
        HyperLink = 15,
        News = 16,
        FileInformations = 17,
        Reception = 18,
        Pardakht = 19,
        Order = 20,
        Delivery = 21,
        Barcode = 22,
        Gps = 23,
        /// <summary>
        /// Ticket through Desc share the values 35 to 39 with the PacketType members of the same
        /// names, so a cast between those five keeps the meaning.
        /// </summary>
        Ticket = 35,
        TicketDet = 36,
        TicketPart = 37,
        TicketStatus = 38,
        Desc = 39,
        AghsatAshkhas = 40,
        AghsatShakhsi = 41,
        ViewCheckM = 42,
        ViewCheckSh = 43,
        TafsilLevel = 44,
        CallingLog = 45
    }
    /// <summary>
    /// Values 74 to 79 and 84 are unused, so Visit is 80 and ViewCheckM is 85. Any int casts to
    /// this enum without error, and only Enum.IsDefined tells a named value from an unused one.
    /// </summary>
    public enum PacketType
    {
        [PersianName("نامشخص")]
        none = 0,
        [PersianName("خطا")]
        ErrorHandler = 1,
        [PersianName("لاگین")]
        Login = 2,
        [PersianName("کالا")]
        Product = 3,
        [PersianName("اشخاص")]
        Customer = 4,
        [PersianName("فاکتور")]
        PishFactor = 5,
        [PersianName("دریافت")]
        Reception = 6,
        [PersianName("پرداخت")]
        Pardakht = 7,
        [PersianName("ErrorHandleSum")]
        ErrorHandleSum = 8,
        [PersianName("فایل")]
        File = 9,
        [PersianName("گروه کالا")]
        ProductGroup = 10,
        [PersianName("گروه اشخاص")]
        CustomerGroup = 11,
        [PersianName("عنوان اشخاص")]
        CustomerTitle = 12,
        [PersianName("حساب ها")]
        HesabTree = 13,
        [PersianName("انبار")]
        Depot = 14,
        [PersianName("جی پی اس")]
        GPS = 15,
        [PersianName("موجودی کالا")]
        PrdAnbarRelation = 16,
        [PersianName("تنظیمات")]
        ApplicationSetting = 17,
        [PersianName("واحد کالا")]
        ProductVahed = 18,
        [PersianName("سینک")]
        Sync = 19,
        [PersianName("تماس با ما")]
        ContactUs = 20,
        [PersianName("اخبار")]
        News = 21,
        [PersianName("گردش تفصیل")]
        GardeshTafsili = 22,
        [PersianName("هایپر لینک")]
        HyperLink = 23,
        [PersianName("ناتیفیکیشن")]
        Notification = 24,
        [PersianName("Send2Friend")]
        Send2Friend = 25,
        [PersianName("کاربر حسابداری")]
        UserAcc = 26,
        [PersianName("گردش حساب")]
        GardeshHesab = 27,
        [PersianName("دلیوری")]
        Delivery = 28,
        [PersianName("پیام تلگرامی")]
        TelegramMessage = 29,
        [PersianName("Script")]
        Script = 30,
        [PersianName("Packet")]
        Packet = 31,
        [PersianName("بارکد")]
        Barcode = 32,
        [PersianName("آدرس مشتری")]
        CustomerAddress = 33,
        [PersianName("ExecuteQuery")]
        ExecuteQuery = 34,
        [PersianName("تیکت")]
        Ticket = 35,
        [PersianName("اقلام تیکت")]
        TicketDet = 36,
        [PersianName("TicketPart")]
        TicketPart = 37,
        [PersianName("TicketStatus")]
        TicketStatus = 38,
        [PersianName("شرح آماده")]
        Desc = 39,
        /// <summary>
        /// The Attendance members fill 40 to 73 in one unbroken run, so each value is 40 plus the
        /// member's position in that run; AttendanceUserAttendance, at position 33, is 73.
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
        [PersianName("ویزیت")]
        Visit = 80,
        [PersianName("اقساط اشخاص")]
        AghsatAshkhas = 81,
        [PersianName("اقساط شخصی")]
        AghsatShakhsi = 82,
        [PersianName("مودم")]
        Modem = 83,
        [PersianName("چک اشخاص")]
        ViewCheckM = 85,
        [PersianName("چک شخصی")]
        ViewCheckSh = 86,
        [PersianName("سطوح تفصیل")]
        TafsilLevel = 87,
        [PersianName("تماس ها")]
        CallingLog = 88
    }
    /// <summary>
    /// NOSite is 0 and the zero default, and its label is the literal text "--".
    /// </summary>
    public enum SiteType
    {
        [PersianName("--")]
        NOSite = 0,
        [PersianName("نمایشگاه کالا")]
        PRDShow = 1,
        [PersianName("فروشگاهی")]
        WebStore = 2,
        [PersianName("ابتدا لاگین")]
        FirstLogin = 3
    }
    /// <summary>
    /// Paid is 0, so a zero-initialized value reads as Paid; the four members run 0 to 3 in one
    /// sequence.
    /// </summary>
    public enum LotteryStatus
    {
        [PersianName("پرداخت شده")]
        Paid = 0,
        [PersianName("پرداخت نشده")]
        NotPaid = 1,
        [PersianName("قرعه کشی شده")]
        QoreKeshiShode = 2,
        [PersianName("قرعه کشی نشده")]
        QoreKeshiNashode = 3
    }
    /// <summary>
    /// None is 0, and the other states run 1 to 3.
    /// </summary>
    public enum ResidState
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("در جریان")]
        InProcess = 1,
        [PersianName("باطل شده")]
        VoidedResid = 2,
        [PersianName("تکمیل")]
        Completion = 3
    }
    /// <summary>
    /// StaticText is 0 and the default; DynamicText is 1.
    /// </summary>
    public enum SendType
    {
        [PersianName("StaticText")]
        StaticText = 0,
        [PersianName("DynamicText")]
        DynamicText = 1
    }
}

/*
 * Declares the enumerations of the PacketParser.Entities namespace: result codes, statuses, action
 * codes, report kinds and option sets. Most members carry a PersianName attribute holding a
 * Persian display label. When an integer is cast to one of these enums, its numeric value picks
 * the member, not its position in the source. Several enums set explicit values with gaps, jumps
 * or out-of-order assignments, and implicit values keep counting from the last explicit one. Enums
 * declared on short limit every value to the range −32768 to 32767.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    ///     نتیجه بازگشتی ارسال درخواست به ترازو
    /// </summary>
    public enum ResultCode
    {
        /// <summary>
        /// Values are explicit and not in numeric order in the source. Success is 0, so a
        /// ResultCode field left at its default reads as Success rather than as an error. A cast
        /// from an unlisted number, for example (ResultCode)5, still yields a value, but it matches
        /// no member and has no label.
        /// </summary>
        [PersianName("عملیات با موفقیت انجام شد")] Success = 0,
        [PersianName("خطا در ارسال درخواست")] SendFailed = 1029,
        [PersianName("خطا در اتصال")] ConnectFailed = 1036,
        [PersianName("خطا در دستگاه پذیرنده")] MatchFailed = 2000,
        [PersianName("عملیات به درخواست کاربر لغو شد")] CancelByUser = 181,
        [PersianName("زمان انجام عملیات بیش از حد طولانی شده است")] TimeOut = 2001,
        [PersianName("خطا در قالب داده های ورودی")] InputDataFormatError = 180,
    }
    /// <summary>
    /// Members take implicit values 0 to 3, so the default of a field of this type is Success.
    /// </summary>
    public enum ReturnSaveFuncInfoType
    {
        [PersianName("عملیات با موفقیت انجام شد")]
        Success,
        [PersianName("خطا")]
        Error,
        [PersianName("پیغام")]
        Information,
        [PersianName("هشدار")]
        Warning
    }
    /// <summary>
    /// Ten members numbered 0 to 9 with no gaps. None is the default value, and the short base type
    /// keeps values within 16 bits.
    /// </summary>
    public enum ReturnedState : short
    {
        None = 0,
        Information = 1,
        Error = 2,
        Success = 3,
        Warning = 4,
        ValidationError = 5,
        Log = 6,
        Corrupted = 7,
        DepError = 8,
        Correct = 9
    }
    /// <summary>
    /// NotSchadul is 0 and therefore the default. SendInSchadulingTime is 1.
    /// </summary>
    public enum SMSSchadulingType
    {
        NotSchadul = 0,
        SendInSchadulingTime = 1
    }
    /// <summary>
    /// none is 0 and acts as the default. The remaining send kinds are 1 to 3.
    /// </summary>
    public enum SMSSendType
    {
        none = 0,
        MojodoKala_SaveOrder = 1,
        Temp = 2,
        SerialKala = 3
    }
    /// <summary>
    /// None, Automatic and Manual take implicit values 0, 1 and 2, so the explicit 3 on Mixed
    /// matches what counting would have given anyway.
    /// </summary>
    public enum SanadMode : short
    {
        [PersianName("نامشخص")]
        None,
        [PersianName("اتومات")]
        Automatic,
        [PersianName("عادی")]
        Manual,
        [PersianName("مرکب")]
        Mixed = 3
    }
    /// <summary>
    /// Implicit values are None 0, Movaghat 1 and Daemi 2, so the default is None.
    /// </summary>
    public enum SanadSt : short
    {
        [PersianName("نامشخص")]
        None,
        [PersianName("موقت")]
        Movaghat,
        [PersianName("دائم")]
        Daemi,
    }
    /// <summary>
    /// Numbering starts at 1, so a SanadType field left at its default holds 0, which names no
    /// member. Automatic follows CostAndBenefit as 4. Ekhtetamiye jumps to 6, leaving 5 unused, and
    /// Note continues from it as 7.
    /// </summary>
    public enum SanadType : short
    {
        [PersianName("افتتاحیه")]
        Eftetahiye = 1,
        [PersianName("عادی")]
        Movaghat = 2,

        [PersianName("سود و زیان")]
        CostAndBenefit = 3,
        [PersianName("اتومات")]
        Automatic,
        [PersianName("اختتامیه")]
        Ekhtetamiye = 6,
        [PersianName("پیش نویس")]
        Note,

    }
    /// <summary>
    /// Seven states counted 0 to 6 in declaration order, with None as the default.
    /// </summary>
    public enum Scale_DLL_Status : short
    {
        None,
        Disconected,
        Run,
        Busy,
        NoSignal,
        ReadInputData,
        Refresh
    }

    /// <summary>
    /// <para>نوع جستجو </para>
    /// </summary>
    public enum SearchLocation
    {
        /// <summary>
        /// As the first member, All takes value 0, which is why it is the default for a
        /// SearchLocation that was never set.
        /// </summary>
        [PersianName("هرکجا")]
        All,//default value
        [PersianName("ابتدا")]
        Start,
        [PersianName("انتها")]
        End,
        [PersianName("همسان")]
        Equal
    }
    /// <summary>
    /// Internal to the assembly. Unknown is 0, SaveRequest 1 and SaveResponse 2. ReadRequest
    /// restarts at 5, so 3 and 4 are unused, and ReadResponse and Reset follow as 6 and 7.
    /// TafsilLevelActions repeats this same numbering for its first six members.
    /// </summary>
    internal enum Send2FriendActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
    }

    /// <summary>
    /// Both members carry labels identical to their own names. StaticText is 0 and DynamicText is
    /// 1.
    /// </summary>
    public enum SendType
    {
        [PersianName("StaticText")]
        StaticText,
        [PersianName("DynamicText")]
        DynamicText
    }
    /// <summary>
    /// Eight statuses counted from None at 0 in declaration order: Sent 1, Delivered 2, SendError
    /// 3, DeliveryError 4, DirectDelivery 5, LinkToOrder 6 and Seen 7.
    /// </summary>
    public enum ServerStatusForClient : short
    {
        [PersianName("نامشخص")]
        None = 0,

        [PersianName("ارسال شده")]
        Sent,

        [PersianName("تحویل شده")]
        Delivered,

        [PersianName("خطا در ارسال")]
        SendError,

        [PersianName("خطا در تحویل")]
        DeliveryError,

        [PersianName("تحویل مستقیم")]
        DirectDelivery,

        [PersianName("متصل به فاکتور")]
        LinkToOrder,

        [PersianName("بررسی شده")]
        Seen
    }

    /// <summary>
    /// Every value is explicit, 0 through 7. ContinuePending sits at 0, so an unset ServiceStatus
    /// reads as ContinuePending. The pending states are numbered between the settled ones rather
    /// than grouped together.
    /// </summary>
    public enum ServiceStatus : short
    {
        [PersianName("در انتظار ادامه...")]
        ContinuePending = 0,
        [PersianName("معوق")]
        Paused = 1,
        [PersianName("در انتظار تعویق...")]
        PausePending = 2,
        [PersianName("در حال اجرا")]
        Running = 3,
        [PersianName("در انتظار اجرا...")]
        StartPending = 4,
        [PersianName("متوقف")]
        Stopped = 5,
        [PersianName("در انتظار توقف...")]
        StopPending = 6,
        [PersianName("یافت نشد")]
        NotFound = 7
    }
    /// <summary>
    /// Values run 0 to 4, skip 5, then continue at 6 to 9. A cast of 5 therefore yields no named
    /// shape.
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
        MokabMostatil = 9,
    }
    /// <summary>
    /// Selects which measure to work out: 0 asks for both perimeter and area, 1 for perimeter only
    /// and 2 for area only.
    /// </summary>
    public enum ShapeInfo : short
    {
        /// <summary>
        ///محیط و مساحت
        /// </summary>
        Mohit_Masahat = 0,
        /// <summary>
        /// محیط
        /// </summary>
        Mohit = 1,
        /// <summary>
        /// مساحت
        /// </summary>
        Masahat = 2,
    }
    /// <summary>
    /// NOSite is 0 and shows "--" as its label, acting as the no-site default. The other three site
    /// kinds are 1 to 3.
    /// </summary>
    public enum SiteType : short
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
    /// Values follow the numeric code list in the comment below rather than declaration order, so
    /// implicit and explicit assignments are mixed. none 0, delivered 1 and notDelivered 2 are
    /// implicit; every later member is explicit.
    /// </summary>
    public enum SmsDelivery
    {

        //        0: وضعیتی دریافت نشده
        //1: رسیده به گوشی
        //2: نرسیده به گوشی
        //3: لغو شده
        //5: لیست سیاه 
        //8: رسیده به سرور مخابرات
        //16: نرسیده به سرور مخابرات

        [PersianName("وضعیتی دریافت نشده")]
        none,
        [PersianName("رسیده به گوشی")]
        delivered,
        [PersianName("نرسیده به گوشی")]
        notDelivered,
        [PersianName("رسیده به مخابرات")]
        send2operator = 8, //send to telecommunication
        [PersianName("نرسیده به مخابرات")]
        delivered2operator = 16, //not send to telecommunication
        [PersianName("لیست سیاه")]
        blacklist = 5,
        [PersianName("کنسل شده")]
        canceled = 3,
        /// <summary>
        /// pending, at 7, is not in the code list above. Its label means waiting for delivery to
        /// the handset.
        /// </summary>
        [PersianName("در انتظار تحویل به گوشی")]
        pending = 7,
    }
    /// <summary>
    /// Report and document kinds on a short base. SellOne is 1, while SellOne2 to SellOne10 sit at
    /// 32101 to 32109, still below the short limit of 32767. The numbering then drops back for the
    /// members that follow.
    /// </summary>
    public enum StiType : short
    {
        [PersianName(" فاکتور فروش (تکی)")]
        SellOne = 1,
        [PersianName("فاکتور فروش 2 (تکی)")]
        SellOne2 = 32101,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne3 = 32102,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne4 = 32103,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne5 = 32104,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne6 = 32105,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne7 = 32106,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne8 = 32107,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne9 = 32108,
        [PersianName("فاکتور فروش 3 (تکی)")]
        SellOne10 = 32109,
        /// <summary>
        /// The explicit 2 restarts counting: BackSellOne 3, BackSellList 4, BuyOne 5 (as its
        /// trailing remark records), and so on through CheckVaredeList at 14.
        /// </summary>
        [PersianName("فاکتور فروش (لیست)")]
        SellList = 2,
        [PersianName("فاکتور برگشت از فروش (تکی)")]
        BackSellOne,
        [PersianName("فاکتور برگشت از فروش (لیست)")]
        BackSellList,
        [PersianName("فاکتور خرید (تکی)")]
        BuyOne,// 5,
        [PersianName("فاکتور خرید (لیست)")]
        BuyList,
        [PersianName("فاکتور برگشت از خرید (تکی)")]
        BackBuyOne,
        [PersianName("فاکتور برگشت از خرید (لیست)")]
        BackBuyList,
        [PersianName("دریافت (تکی)")]
        ReceptionOne,
        [PersianName("دریافت (لیست)")]
        ReceptionList,
        [PersianName("پرداخت (تکی)")]
        PardakhtOne,
        [PersianName("پرداخت (لیست)")]
        PardakhtList,
        [PersianName("اسناد دریافتنی (تکی)")]
        CheckVaredeOne,
        [PersianName("اسناد دریافتنی (لیست)")]
        CheckVaredeList,
        /// <summary>
        /// The two payable-cheque kinds jump to 150 and 160. RptProductsKoli then drops back to 15,
        /// so counting resumes right after CheckVaredeList's 14 without any collision.
        /// </summary>
        [PersianName("اسناد پرداختنی (تکی)")]
        CheckSaredeOne = 150,
        [PersianName("اسناد پرداختنی (لیست)")]
        CheckSadereList = 160,
        /// <summary>
        /// From 15 the implicit count runs unbroken: RptProductsJozi 16, PishFactorOne 17, and so
        /// on up to SanadList at 39.
        /// </summary>
        [PersianName("RptProductsKoli")]
        RptProductsKoli = 15,
        [PersianName("RptProductsJozi")]
        RptProductsJozi,
        [PersianName("پیش فاکتور فروش (تکی)")]
        PishFactorOne,
        [PersianName("پیش فاکتور فروش (لیست)")]
        PishFactorList,
        [PersianName("کالاهای زیر نقطه سفارش")]
        ProductPointOrder,
        [PersianName("اشخاص (لیست)")]
        CustomerList,
        [PersianName("تولید (تکی)")]
        TolidOne,
        [PersianName("تولید (لیست)")]
        TolidList,
        [PersianName("رسیدهای صادره (تکی)")]
        ResidOne,
        [PersianName("ریز عملکرد کالا (کارکس)")]
        ProductCardex,
        [PersianName("کالاها (لیست)")]
        ProductSell,
        [PersianName("ProductSellPic")]
        ProductSellPic,
        [PersianName("GardeshCustomer")]
        GardeshCustomer,
        [PersianName("GardeshBank")]
        GardeshBank,
        [PersianName("GardeshSandogh")]
        GardeshSandogh,
        [PersianName("GardeshCustTafsil")]
        GardeshCustTafsil,
        [PersianName("گزارش کالا و طرف حساب")]
        ProductCustomer,
        [PersianName("کالاها (کاتالوگ محصولات 3)")]
        ProductCatalog3,
        [PersianName("ریز عملکرد کالا (کاردکس ریالی و تعدادی)")]
        ProductCardexNew,
        [PersianName("نامه اداری")]
        NameEdari,
        [PersianName("سود ماهیانه")]
        SoodMonthlyNew,
        /// <summary>
        /// DaftareMoein here is 36. A separate member, DaftarMoein, further down is 75, so the two
        /// spellings are not interchangeable.
        /// </summary>
        [PersianName("دفتر معین")]
        DaftareMoein,
        [PersianName("گزارش ماهیانه چکها")]
        CheckMonthly,
        [PersianName("سند حسابداری")]
        Sanad,
        [PersianName("لیست اسناد حسابداری")]
        SanadList,
        /// <summary>
        /// Set to 42, leaving 40 and 41 unnamed. The next three trial-balance kinds are 43, 44 and
        /// 45, and TarazHesab_r1 is 46.
        /// </summary>
        [PersianName("تراز حساب کل")]
        TarazHesab_kol = 42,
        [PersianName("تراز حساب معین")]
        TarazHesab_moein,
        [PersianName("تراز حساب تفصیلی به تفکیک معین")]
        TarazHesab_Tafsil_Moein,
        [PersianName("تراز حساب تفصیلی")]
        TarazHesab_Tafsil,
        [PersianName("تراز حساب ---")]
        TarazHesab_r1,
        /// <summary>
        /// The explicit 48 leaves 47 unused. Rozname through RasGiri follow as 49 to 53.
        /// </summary>
        [PersianName("تراز حساب ---")]
        TarazHesab_r2 = 48,
        [PersianName("دفتر روزنامه")]
        Rozname,
        [PersianName("ترازنامه")]
        TarazName,
        [PersianName("صورت سود و زیان")]
        SodoZian,
        [PersianName("تراز آزمایشی")]
        TarazAzmayeshi,
        [PersianName("راس گیری")]
        RasGiri,
        /// <summary>
        /// Jumps to 60, leaving 54 to 59 unnamed. The aggregate and selection reports then count up
        /// to ResidBarcode at 70, so the explicit 71 on RptdptEnteghal matches the running count.
        /// </summary>
        [PersianName("تجمیع فروش")]
        RptprdSumSell = 60,
        [PersianName("تجمیع برگشت از فروش")]
        RptprdSumBSell,
        [PersianName("تجمیع خرید")]
        RptprdSumBuy,
        [PersianName("تجمیع برگشت از خرید")]
        RptprdSumBBuy,
        [PersianName("تجمیع ضایعات")]
        RptprdSumZayeat,
        [PersianName("تجمیع تولید")]
        RptprdSumTolid,
        [PersianName("تجمیع انتقال کالا بین انبارها")]
        RptprdSumDptEnteghal,
        [PersianName("ریز عملکرد کالاها (کارکس چند واحدی)")]
        ProductCardexNewPrintMultiVahed,
        [PersianName("لیست کالاهای انتخابی")]
        RptSelectionPrd,
        [PersianName("لیست اشخاص انتخابی")]
        RptSelectionCust,
        [PersianName("بارکد رسید اشخاص")]
        ResidBarcode,

        [PersianName("انتقال کالا بین انبارها")]
        RptdptEnteghal = 71,
        [PersianName("تجمیع پیش فاکتور")]
        RptprdSumPishfactor = 72,
        [PersianName("ElmiPrint")]
        ElmiPrint = 73,
        [PersianName("دفتر کل")]
        DaftrarKol = 74,
        [PersianName("DaftarMoein")]
        DaftarMoein = 75,
        [PersianName("دفتر تفصیلی")]
        DaftarTafsil = 76,
        [PersianName("اقساط دریافتنی")]
        AghsatAshkhas = 77,
        [PersianName("RptCustSellQt")]
        RptCustSellQt = 78,
        [PersianName("RptCustSellDec")]
        RptCustSellDec = 79,
        [PersianName("RptCustBuyQt")]
        RptCustBuyQt = 80,
        [PersianName("RptCustBuyDec")]
        RptCustBuyDec = 81,
        [PersianName("RptCustBBuyQt")]
        RptCustBBuyQt = 82,
        [PersianName("RptCustBBuyDec")]
        RptCustBBuyDec = 83,
        [PersianName("RptCustBSellQt")]
        RptCustBSellQt = 84,
        [PersianName("RptCustBSellDec")]
        RptCustBSellDec = 85,
        [PersianName("RptCustSood")]
        RptCustSood = 86,
        [PersianName("اقساط دریافتنی (لیست)")]
        RptAghsatMList = 87,


        /// <summary>
        /// These two get 91 and 92 ahead of RptCustLast at 88, so source order differs from numeric
        /// order here. The next three members fill 88 to 90, and no value repeats.
        /// </summary>
        [PersianName("RptAghsatMPrint")]
        RptAghsatMPrint = 91,
        [PersianName("RptAghsatMSum")]
        RptAghsatMSum = 92,
        [PersianName("RptCustLast")]
        RptCustLast = 88,

        [PersianName("سن بدهی اشخاص")]
        RptBedehiGeneration = 89,
        [PersianName("انتقال کالا بین انبارها (لیست)")]
        RptdptEnteghalList = 90,
        [PersianName("RptPezeshki")]
        RptPezeshki = 93,
        [PersianName("رسیدهای صادره (لیست)")]
        RptResidList = 94,
        [PersianName("RptGlasses")]
        RptGlasses = 95,
        [PersianName("فاکتور ضایعات (تکی)")]
        ZayeatOne = 96,
        /// <summary>
        /// The barcode-label kinds use 900 plus the number in the member name, so Mpl12 is 912 and
        /// Mpl84 is 984. This keeps them apart from the report range.
        /// </summary>
        [PersianName("بارکد MPL8")]
        Mpl8 = 908,
        [PersianName("بارکد MPL12")]
        Mpl12 = 912,
        [PersianName("بارکد MPL16")]
        Mpl16 = 916,
        [PersianName("بارکد MPL21")]
        Mpl21 = 921,
        [PersianName("بارکد MPL24")]
        Mpl24 = 924,
        [PersianName("بارکد MPL30")]
        Mpl30 = 930,
        [PersianName("بارکد MPL40")]
        Mpl40 = 940,
        [PersianName("بارکد MPL65")]
        Mpl65 = 965,
        [PersianName("بارکد MPL84")]
        Mpl84 = 984,

        /// <summary>
        /// The Advari reports resume the small-number range at 97, right after ZayeatOne's 96, and
        /// run to 105.
        /// </summary>
        [PersianName("RptAdvariBazaryab")]
        RptAdvariBazaryab = 97,
        [PersianName("RptAdvariSellDec")]
        RptAdvariSellDec = 98,
        [PersianName("RptAdvariSellQt")]
        RptAdvariSellQt = 99,
        [PersianName("RptAdvariBuyDec")]
        RptAdvariBuyDec = 100,
        [PersianName("RptAdvariBuyQt")]
        RptAdvariBuyQt = 101,
        [PersianName("RptAdvariBSellDec")]
        RptAdvariBSellDec = 102,
        [PersianName("RptAdvariBSellQt")]
        RptAdvariBSellQt = 103,
        [PersianName("RptAdvariBBuyDec")]
        RptAdvariBBuyDec = 104,
        [PersianName("RptAdvariBBuyQt")]
        RptAdvariBBuyQt = 105,

        [PersianName("TTMS")]
        TTMS = 106,
        /// <summary>
        /// TTMS takes 106 and this member jumps to 112, leaving 107 to 111 unnamed. From here
        /// values rise by one up to 145.
        /// </summary>
        [PersianName("ProductCardexNew_2Re")]
        ProductCardexNew_2Re = 112,
        [PersianName("ProductCardexNewPrintMultiVahed_2Re")]
        ProductCardexNewPrintMultiVahed_2Re = 113,
        [PersianName("گزارش حساب معین در تفصیلی")]
        Moein2Tafsils = 114,

        [PersianName("گزارش حساب تفصیلی در معین")]
        Tafsil2Moeins = 115,
        [PersianName("TajmiTafsili")]
        TajmiTafsili = 116,
        [PersianName("DaftarRoznameKol")]
        DaftarRoznameKol = 117,
        [PersianName("لیست توزیع")]
        Toziee = 118,
        [PersianName("انبارگردانی")]
        AnbarGardani = 119,

        [PersianName("گروه تفصیلی")]
        TafsilLevel = 120,
        [PersianName("TafsilMoeins")]
        TafsilMoeins = 121,
        [PersianName("HesabList")]
        HesabList = 122,

        [PersianName("گردش تفصیلی")]
        GardeshTafsil = 123,
        [PersianName("گردش تجمیعی")]
        GardeshTajmiee = 124,

        [PersianName("Check")]
        Check = 125,
        [PersianName("CheckM")]
        CheckM = 126,
        [PersianName("CheckSh")]
        CheckSh = 127,

        /// <summary>
        /// This Note (128) and SanadType.Note (7) share a name but belong to different enums, so
        /// they compare only within their own type.
        /// </summary>
        [PersianName("یادداشت")]
        Note = 128,

        [PersianName("حساب های تفصیلی (لیست)")]
        TafsilList = 129,
        [PersianName("حساب های معین (لیست)")]
        MoeinList = 130,
        [PersianName("حساب های کل (لیست)")]
        KolList = 131,

        [PersianName("ProductCatalog4")]
        ProductCatalog4 = 132,

        [PersianName("فاکتور امانی دیگران نزد ما (تکی)")]
        AmaniVarede = 133,
        [PersianName("فاکتور امانی ما نزد دیگران (تکی)")]
        AmaniSadere = 134,
        [PersianName("فاکتور امانی (لیست)")]
        AmaniList = 135,

        [PersianName("گردش ارزش اشخاص")]
        TafsilCurrencyGardesh = 136,
        [PersianName("کیوسک سفارش گیر")]
        Kiosk = 137,
        [PersianName("چاپ سند حسابداری در سطح کل")]
        SanadKol = 138,
        [PersianName("چاپ سند حسابداری در سطح معین")]
        SanadMoein = 139,
        [PersianName("چاپ سند حسابداری به تجمیع کل")]
        SanadTajmieeKol = 140,
        [PersianName("اسناد و اقساط در راه فاکتور")]
        OrderChequeQest = 141,
        [PersianName("آخرین تراکنش مشتریان")]
        CustomerLastTransaction = 142,
        [PersianName("فاکتور پیش خرید (تکی)")]
        OrderPreBuy = 143,
        [PersianName("فرمول تولید")]
        TolidFormula = 144,
        [PersianName("ریز عملکرد کالا")]
        ProductCardexSubDetails = 145,
    }
    /// <summary>
    /// Internal to the assembly. DeleteResponse's explicit 8 equals what counting from Unknown 0
    /// would give, so values run 0 to 8 without gaps.
    /// </summary>
    internal enum SyncActions
    {
        Unknown = 0,
        StateChange,
        Done,
        Reset,
        ClientSynced,
        ResetDone,
        SyncDoneResponse,
        DeleteDone,
        DeleteResponse = 8
    }
    /// <summary>
    /// None is set to 100 while Products takes 0, so the default value of a SyncPart field is
    /// Products, not None. Customers through Operations follow as 1 to 4.
    /// </summary>
    public enum SyncPart
    {
        None = 100,
        Products = 0,
        Customers,
        Hesabs,
        Others,
        Operations
    }
    /// <summary>
    /// Statuses 0 to 3, with SyncNotStarted as the default.
    /// </summary>
    public enum SyncStatus : short
    {
        SyncNotStarted = 0,
        Syncing,
        SyncedOk,
        SyncFailed,
    }
    /// <summary>
    /// The first six members share the 0, 1, 2, 5, 6, 7 numbering of Send2FriendActions.
    /// ResetTables through Exception then extend it from 8 to 12, and those five members carry no
    /// PersianName label.
    /// </summary>
    public enum TafsilLevelActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest = 5,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
        ResetTables = 8,
        Created = 9,
        Edited = 10,
        Info = 11,
        Exception = 12
    }
    /// <summary>
    /// Trial-balance levels 1 to 4, with None at 0 as the default.
    /// </summary>
    public enum TarazType : short
    {
        None = 0,
        TarazKol = 1,
        TarazMoein = 2,
        TarazMoeinTafsil = 3,
        TarazTafsil = 4,
    }
    /// <summary>
    /// Unknown 0, LoginRequest 1 and LoginResponse 2.
    /// </summary>
    public enum TaxLoginActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("درخواست لاگین")]
        LoginRequest,
        [PersianName("پاسخ به درخواست لاگین")]
        LoginResponse,
    }
    /// <summary>
    /// Internal to the assembly. Its three values, 0 to 2, and their labels match the first three
    /// members of Send2FriendActions.
    /// </summary>
    internal enum TelegramMessageActions
    {
        [PersianName("نامشخص")]
        Unknown = 0,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
    }

    /// <summary>
    /// Starts at 10, so a default TicketActions holds 0, which names no member. SaveRequest and
    /// SaveResponse are 11 and 12, ReadRequest jumps to 15, and the rest count on to GetAllReponse
    /// at 19.
    /// </summary>
    public enum TicketActions
    {
        [PersianName("نامشخص")]
        Unknown = 10,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest = 15,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("ریست")]
        Reset,
        [PersianName("درخواست دریافت همه")]
        GetAllRequest,
        [PersianName("پاسخ درخواست دریافت همه")]
        GetAllReponse
    }
    /// <summary>
    /// Opens like TicketActions, with 10 to 12 and then 15 to 17. After that, SeenRequest 18,
    /// SeenResponse 19 and DeliveryRequest 20 differ from TicketActions' 18 and 19.
    /// </summary>
    public enum TicketDetActions
    {
        [PersianName("نامشخص")]
        Unknown = 10,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest = 15,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("درخواست ریست")]
        Reset,
        [PersianName("درخواست Seen")]
        SeenRequest,
        [PersianName("پاسخ به درخواست Seen")]
        SeenResponse,
        [PersianName("درخواست تحویل")]
        DeliveryRequest,
    }
    /// <summary>
    /// Starts at 8 with no gap: SaveRequest 9, SaveResponse 10, ReadRequest 11, ReadResponse 12,
    /// Reset 13. TicketActions and TicketDetActions use 10 to 12 for other actions, so a raw number
    /// needs its enum type to be read correctly.
    /// </summary>
    public enum TicketPartActions
    {
        [PersianName("نامشخص")]
        Unknown = 8,
        [PersianName("درخواست ذخیره")]
        SaveRequest,
        [PersianName("پاسخ به درخواست ذخیره")]
        SaveResponse,
        [PersianName("درخواست خواندن")]
        ReadRequest,
        [PersianName("سینک")]
        ReadResponse,
        [PersianName("درخواست ریست")]
        Reset,
    }
    /// <summary>
    /// Eight ticket states, 0 to 7, from None through Closed in declaration order.
    /// </summary>
    public enum TicketStatusEnum : short
    {
        [PersianName("نامشخص")]
        None,
        [PersianName("شروع")]
        Start,
        [PersianName("اظهار خطا")]
        RemarkError,
        [PersianName("رفع خطا")]
        Troubleshooting,
        [PersianName("مشتری جدید")]
        NewCustomer,
        [PersianName("تحت بررسی")]
        UnderInvestigation,
        [PersianName("در دست اقدام")]
        Ongoing,
        [PersianName("بسته شده")]
        Closed,
    }
    /// <summary>
    /// None 0, User 1, Departman 2, Customer 3.
    /// </summary>
    public enum TicketTargetEnum : short
    {
        [PersianName("نامشخص")]
        None,
        [PersianName("کاربران دپارتمان")]
        User,
        [PersianName("دپارتمان")]
        Departman,
        [PersianName("مشتری")]
        Customer
    }

    /// <summary>
    /// No PersianName labels. PURCHASE is 0, PAYMENT 1 and MULTIPAYMENT 2.
    /// </summary>
    public enum TransactionType : short
    {
        PURCHASE,
        PAYMENT,
        MULTIPAYMENT
    }
    /// <summary>
    /// Mixes record actions (Delete 1, Add 2, Edit 3) with accounting tiers at 4 to 7 and feature
    /// names at 8 to 13. The explicit 14 on Hozor_Level2 matches the running count.
    /// </summary>
    public enum TypeAction : short
    {
        [PersianName("لاگ عملکرد")]
        none,
        [PersianName("حذف")]
        Delete,
        [PersianName("فزودن")]
        Add,
        [PersianName("ویرایش")]
        Edit,
        [PersianName("ساده")]
        acc_Sade,
        [PersianName("متوسط")]
        Acc_Motavaset,
        [PersianName("پیشرفته")]
        Acc_Pishrafteh,
        [PersianName("جامع")]
        Acc_Jame,

        [PersianName("ترازو")]
        Scale,
        [PersianName("تولید")]
        Tolid,
        [PersianName("بارکد")]
        Barcode,
        [PersianName("کالر آی دی")]
        CallerID,
        [PersianName("تست")]
        Test,
        [PersianName("کلمه عبور")]
        Password,
        /// <summary>
        /// The level numbers in the names do not follow the values. Hozor_Level2 is 14,
        /// Hozor_Level1 15 and Hozor_Level3 16; Activation 17 and Report 18 then come before
        /// Hozor_Level4 19 and Hozor_Level5 20.
        /// </summary>
        [PersianName("سطح 2")]
        Hozor_Level2 = 14,
        [PersianName("سطح 1")]
        Hozor_Level1,
        [PersianName("سطح 3")]
        Hozor_Level3,
        [PersianName("فعالسازی")]
        Activation,
        [PersianName("گزارش")]
        Report,
        [PersianName("سطح 4")]
        Hozor_Level4,
        [PersianName("سطح 5")]
        Hozor_Level5,

    }
    /// <summary>
    /// Value 2 is unused: None 0, Accounting 1, Baje 3.
    /// </summary>
    public enum TypeAppSelection
    {
        None = 0,
        Accounting = 1,
        Baje = 3,
    }
    /// <summary>
    /// Values 0 to 6 follow the order of the list in the comment below. All (7) and Attendance (8)
    /// are not in that list.
    /// </summary>
    public enum TypeContact : short
    {
        //0: هیچکدام
        //1: تماس با ما
        //2: برای نمایندگان
        //3: دانلود بدون دامنه
        //4: برای حسابداران
        //5: استخدام
        //6: پشتیبانی

        None = 0,
        CallUS,
        Namayande,
        FreeDownLoad,
        Hesabdar,
        Estekhdam,
        Shekayat,
        All,
        Attendance,
    }

}

/*
 * Lists entity kinds as short codes, each with a PersianName display string. From ContactUs
 * onward, most values come from implicit counting, so a member's number depends on every member
 * above it. The few explicit values further down match that count, and 13 is the only gap in the
 * sequence. Changing the order or inserting members changes the numbers that were already stored.
 */
namespace PacketParser.Entities
{
    public enum WebEntityLog : short
    {
        [PersianName("None")]
        None = 0,
        [PersianName("کالاها")]
        Product = 1,
        [PersianName("گروه کالاها")]
        ProductGroup = 2,
        [PersianName("واحد کالاها")]
        ProductVahed = 3,
        [PersianName("اشخاص")]
        Customer = 4,
        [PersianName("گروه اشخاص")]
        CustomerGroup = 5,
        [PersianName("عناوین اشخاص")]
        CustomerTitle = 6,
        [PersianName("انبارها")]
        Depot = 7,
        [PersianName("رابطه کالا و انبار")]
        ProductAnbarRelation = 8,
        /// <summary>
        /// Cashier (9) and User (10) share one display text, so that text alone cannot tell them
        /// apart.
        /// </summary>
        [PersianName("کاربران")]
        Cashier = 9,
        [PersianName("کاربران")]
        User = 10,
        [PersianName("گردش تفصیلی")]
        GardeshTafsili = 11,
        [PersianName("تنظیمات")]
        Settings = 12,
        /// <summary>
        /// 13 is skipped: Settings is 12 and ContactUs is 14. Counting then resumes, so HyperLink
        /// is 15 and Order is 20.
        /// </summary>
        [PersianName("ارتباط با ما")]
        ContactUs = 14,
        [PersianName("HyperLink")]
        HyperLink,
        [PersianName("اخبار")]
        News,
        [PersianName("FileInfo")]
        FileInformations,
        [PersianName("سند دریافت")]
        Reception,
        [PersianName("سند پرداخت")]
        Pardakht,
        [PersianName("فاکتورها")]
        Order,
        [PersianName("Delivery")]
        Delivery,
        [PersianName("بارکد")]
        Barcode,
        [PersianName("GPS")]
        Gps,
        [PersianName("حساب های کل")]
        Kol,
        [PersianName("حساب های معین")]
        Moein,
        [PersianName("حساب های تفصیلی")]
        Tafsil,
        /// <summary>
        /// OrderSell is 27 and OrderBuy 28. Two rows later, OrderBackBuy is 31 and OrderBackSell
        /// 32.
        /// </summary>
        [PersianName("فاکتور فروش")]
        OrderSell,
        [PersianName("فاکتور خرید")]
        OrderBuy,
        [PersianName("افتتاح حساب")]
        EftetaheHesab,
        [PersianName("برگشت چک مشتریان")]
        CheckAshkhasBargasht,
        [PersianName("فاکتور برگشت از خرید")]
        OrderBackBuy,
        [PersianName("فاکتور برگشت از فروش")]
        OrderBackSell,
        [PersianName("برگشت چک پرداختنی")]
        CheckShakhsiBargasht,
        [PersianName("پیش فاکتور فروش")]
        PishFactor,
        [PersianName("اعلام پرداخت چک پرداختنی")]
        CheckShakhshiElameVosol,
        [PersianName("نقد کردن چک مشتریان")]
        CheckAshkhasNaghdKardan,
        [PersianName("انتقال وجه بین بانک ها")]
        BankBankEnteghal,
        [PersianName("انتقال وجه بین صندوقها")]
        SandoghSandoghEnteghal,
        [PersianName("کسر کارمزد بانک")]
        BankKasreKarmozd,
        /// <summary>
        /// BankVarizeNaghd (40) and BankDaryafteNaghd (42) also share a display text.
        /// </summary>
        [PersianName("واریز نقد به بانک")]
        BankVarizeNaghd,
        [PersianName("واریز سود به بانک")]
        BankVarizeSood,
        [PersianName("واریز نقد به بانک")]
        BankDaryafteNaghd,
        [PersianName("وصول چک مشتریان")]
        CheckAshkhasVosol,
        [PersianName("تولید")]
        Tolid,
        [PersianName("ضایعات")]
        Zayeat,
        [PersianName("انتقال بین انبارها")]
        EnteghalBeyneAnbar,
        [PersianName("یادداشت")]
        Note,
        [PersianName("انبارگردانی")]
        AnbarGardani,
        [PersianName("لیست توزیع")]
        TozieeList,
        [PersianName("کالای امانی دیگران نزد ما")]
        AmaniVorod,
        [PersianName("کالای امانی ما نزد دیگران")]
        AmaniKhoroj,
        [PersianName("سیستم بایگانی فایل")]
        FileManagement,
        [PersianName("هزینه های تولید")]
        Tolid_Hazine,
        [PersianName("کالای تولید شده")]
        Tolid_Mahsul,
        [PersianName("مواد اولیه مصرف شده")]
        Tolid_Mavad,
        /// <summary>
        /// CheckM lands on 56 and Sanad on 57 by counting, and the explicit SanadEftetahie = 58
        /// continues from there. Inserting any member between ContactUs and Sanad would give Sanad
        /// the value 58, the same as SanadEftetahie.
        /// </summary>
        [PersianName("عملیات چک")]
        CheckM,
        [PersianName("سند حسابداری")]
        Sanad,
        [PersianName("سند افتتاحیه")]
        SanadEftetahie = 58,
        [PersianName("سند اختتامیه")]
        SanadEkhtetamie = 59,
        [PersianName("سند بستن حسابهای موقت")]
        SanadBastaneMovaghat = 60,
        [PersianName("سند یادداشت")]
        SanadNote = 61,
        /// <summary>
        /// After SanadNote = 61, CheckSanad takes 62 and LkInfo takes 63.
        /// </summary>
        [PersianName("سند چکها")]
        CheckSanad,
        [PersianName("قفل-اکتیویشین")]
        LkInfo,
    }
}

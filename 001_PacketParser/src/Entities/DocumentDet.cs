/*
 * Defines numeric codes for kinds of documents and their entry lines, each tagged with a
 * PersianName display label. Most codes sit in hundred-wide blocks from 9100 to 9899, one block
 * per document kind marked by the #-comments. Within a block, the last two digits pick the line
 * type, and a code ending in 50 is the block's linked entry. The remaining codes lie outside that
 * range. A stored number maps back to a member only by value, so renumbering a member changes what
 * old values turn into.
 */
using PersianNameAttribute;
using TelegramNameAttribute;


namespace PacketParser.Entities
{

    /// <summary>
    /// No underlying type is given, so the enum is int-backed and default(DocumentDet) is None (0).
    /// </summary>
    public enum DocumentDet
    {
        //#ReceiveDoc
        [PersianName("دریافت نقدی")] DaryaftN = 9101,
        [PersianName("دریافت چک")] DaryaftCh = 9102,
        [PersianName("دریافت حواله")] DaryaftH = 9103,
        /// <summary>
        /// Codes ending in 50 are their block's linked entry: 9150 here, 9250 for payments, 9350
        /// for sales and so on up to 9850.
        /// </summary>
        [PersianName("انتقال در دریافت")] DaryaftEnteghal = 9150,


        //#PayDoc
        [PersianName("پرداخت نقدی")] PardakhtN = 9201,
        [PersianName("پرداخت چک شخصی")] PardakhtChSh = 9202,
        [PersianName("پرداخت چک مشتری")] PardakhtChAshkhas = 9203,
        [PersianName("پرداخت حواله")] PardakhtBank = 9204,
        [PersianName("انتقال در پرداخت")] PardakhtEnteghal = 9250,


        //#SellDoc
        [PersianName("فروش")] SellPrd = 9300,
        /// <summary>
        /// In the sell, buy and return blocks the last two digits repeat per line type: Discount
        /// ends in 02, Keraye in 03 and Avarez in 08, so SellKeraye 9303 lines up with BuyKeraye
        /// 9403 and BargashtBuyKeraye 9703.
        /// </summary>
        [PersianName("بستانکار خدمات (فروش)")] SellService = 9301,
        [PersianName("تخفیف (فروش)")] SellDiscount = 9302,
        [PersianName("کرایه (فروش)")] SellKeraye = 9303,
        [PersianName("ویزیتور (فروش)")] SellBazaryab = 9304,
        [PersianName("ارزش افزوده (فروش)")] SellMaliyat = 9305,
        /// <summary>
        /// SellMaliyat (9305) and SellTax (9307) carry the same label, as do BuyMaliyat and BuyTax.
        /// The tax slot is not the same in every block: BargashtBuyTax is 9707 while
        /// BargashtSellTax is 9805.
        /// </summary>
        [PersianName("ارزش افزوده (فروش)")] SellTax = 9307,
        [PersianName("عوارض قانونی (فروش)")] SellAvarez = 9308,
        [PersianName("سند متصل (فروش)")] SellRelatedSanad = 9350,


        //#BuyDoc
        [PersianName("خرید")] BuyPrd = 9400,
        [PersianName("تخفیف (خرید)")] BuyDiscount = 9402,
        [PersianName("کرایه (خرید)")] BuyKeraye = 9403,
        [PersianName("ارزش افزوده (خرید)")] BuyMaliyat = 9405,
        [PersianName("هزینه های خرید")] BuyHFactorBuy = 9406,
        [PersianName("ارزش افزوده (خرید)")] BuyTax = 9407,
        [PersianName("عوارض قانونی (خرید)")] BuyAvarez = 9408,
        [PersianName("سند متصل (خرید)")] BuyRelatedSanad = 9450,


        //#Aval2ReDoc
        [PersianName("HDarAval2Re")] HDarAval2Re = 9501,
        [PersianName("HParAval2Re")] HParAval2Re = 9502,
        [PersianName("Aval2ReBank")] Aval2ReBank = 9503,
        [PersianName("Aval2ReSandogh")] Aval2ReSandogh = 9504,
        [PersianName("ChParAval2Re")] ChParAval2Re = 9505,
        [PersianName("ChDarAval2Re")] ChDarAval2Re = 9506,
        [PersianName("MojodiAval2Re")] MojodiAval2Re = 9507,


        //#Tol2ReDoc
        [PersianName("BargashtChDarAval2Re")] BargashtChDarAval2Re = 9601,
        [PersianName("BargashtChdarTol2Re")] BargashtChdarTol2Re = 9602,


        //#BargashtBuyDoc
        [PersianName("برگشت از خرید")] BargashtBuyPrd = 9700,
        [PersianName("تخفیف (ب از خرید)")] BargashtBuyDiscount = 9702,
        [PersianName("کرایه (ب از خرید)")] BargashtBuyKeraye = 9703,

        [PersianName("ارزش افزوده (ب از خرید)")]
        BargashtBuyTax = 9707,

        [PersianName("عوارض قانونی (ب از خرید)")]
        BargashtBuyAvarez = 9708,

        [PersianName("سند متصل (ب از خرید)")]
        BargashtBuyRelatedSanad = 9750,


        //#BargashtSellDoc
        [PersianName("برگشت از فروش")] BargashtSellPrd = 9800,
        [PersianName("تخفیف (ب از فروش)")] BargashtSellDiscount = 9802,
        [PersianName("کرایه (ب از فروش)")] BargashtSellKeraye = 9803,
        [PersianName("ویزیتور (ب از فروش)")] BargashtSellBazaryab = 9804,
        [PersianName("ارزش افزوده (ب از فروش)")] BargashtSellTax = 9805,
        [PersianName("عوارش قانونی (ب از فروش)")] BargashtSellAvarez = 9808,
        [PersianName("سند متصل (ب از فروش)")] BargashtSellRelatedSanad = 9850,


        //#PishFactorDoc
        [PersianName("پیش فاکتور")] PishFactorPrd = 10,
        [PersianName("سند متصل (پیش فاکتور)")] PishFactorRelatedSanad = 1050,


        //#Shbargashti
        [PersianName("ChShBargashtiAval2Re")] ChShBargashtiAval2Re = 9901,
        [PersianName("ChShBargashtiTol2Re")] ChShBargashtiTol2Re = 9902,


        /// <summary>
        /// Codes 1100 through 1900 step by 100. This one shares its label with PardakhtChSh at
        /// 9202, so only the number tells the two apart.
        /// </summary>
        [PersianName("پرداخت چک شخصی")] PardakhtCheckSh = 1100,
        [PersianName("VajheCheckN")] VajheCheckN = 1200,
        [PersianName("انتقال وجه بین بانکها")] EnteghalVajhBeinBank = 1300,
        [PersianName("انتقال وجه بین صندوق ها")] EnteghalVajhBeinSandogh = 1400,

        [PersianName("کسر کارمزد")] KasrKarmozdAzBank = 1500,
        [PersianName("واریز وجه به بانک")] VarizVajheNBeBank = 1600,
        [PersianName("واریز سود به بانک")] VarizSoodBeBank = 1700,
        [PersianName("برداشت وجه نقد از بانک")] BardasshtNAzBank = 1800,
        [PersianName("اعلام وصول چک شخصی")] ElamVosolCh = 1900,

        [PersianName("سند حسابداری")] SanadHesabdari = 5000,


        [PersianName("تولید")] Tolid = 2000,
        /// <summary>
        /// Zayeat links to its entry by adding 50, 2100 to 2150, the same offset as 9300 to 9350.
        /// </summary>
        [PersianName("فاکتور ضایعات")] Zayeat = 2100,
        [PersianName("سند متصل (ضایعات)")] ZayeatRelatedSanad = 2150,
        [PersianName("فاکتور امانی وارده")] AmaniVorod = 26,
        [PersianName("سند متصل (انامی وارده)")] AmaniVorodRelatedSanad = 2650,
        [PersianName("فاکتور امانی صادره")] AmaniKhoroj = 27,
        [PersianName("سند متصل (امانی صادره)")] AmaniKhorojRelatedSanad = 2750,
        [PersianName("انبارگردانی")] AnbarGardani = 2400,


        [PersianName("سند چک ها")] ChequeSanad = 60,
        /// <summary>
        /// 00 is plain 0, so None is what default(DocumentDet) and an unassigned field hold.
        /// </summary>
        [PersianName("NONE")] None = 00,

        [PersianName("پیش خرید")] PreBuyPrd = 206,


    }

}

using PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// نوع سند هایی که در حسابداری کاربرد دارند - از آنجا که نوع تایپ همسان
    /// با انم مورد استفاده در  حسابداری است  لذا همسان سازی لازم نخواهد شد 
    /// نوع سند - 000 ناشناخته
    ///  سند دریافت 001
    /// سند پرداخت 002
    /// فاکتور فروش  003
    /// فاکتور خرید   004
    /// افتتاح حساب    005
    /// فاکتور برگشت از خرید   006
    /// فاکتور برگشت از فروش  007
    /// انتقال وجه بین بانکها  008
    /// انتقال وجه بین صندوقها    009
    /// کسر کارمزد از بانک   010
    /// واریز نقد به بانک    011
    /// واریز سود به بانک    012
    /// دریافت وجه نقد از بانک   013
    /// </summary>
    public enum EnSanadType : short
    {
        [PersianName("نامشخص")]
        none = 000,

        [PersianName("سند دریافت")]
        Reception = 001,

        [PersianName("سند پرداخت")]
        Pardakht = 002,

        [PersianName("فاکتور فروش")]
        OrderSell = 003,

        [PersianName("فاکتور خرید")]
        OrderBuy = 004,

        [PersianName("افتتاح حساب")]
        EftetaheHesab = 005,

        [PersianName("فاکتور برگشت از خرید")]
        OrderBackBuy = 006,

        [PersianName("فاکتور برگشت از فروش")]
        OrderBackSell = 007,

        [PersianName("انتقال وجه بین بانکها")]
        BankBankEnteghal = 008,

        [PersianName("انتقال وجه بین صندوقها")]
        SandoghSandoghEnteghal = 009,

        [PersianName("کسر کارمزد از بانک")]
        BankKasreKarmozd = 010,

        [PersianName("واریز نقد به بانک")]
        BankVarizeNaghd = 011,

        [PersianName("واریز سود به بانک")]
        BankVarizeSood = 012,

        [PersianName("دریافت وجه نقد از بانک")]
        BankDaryafteNaghd = 013,

        [PersianName("پیش فاکتور")]
        PishFactor = 014,

        [PersianName("رسید تولید")]
        Tolid = 015,

        [PersianName("فاکتور ضایعات")]
        Zayeat = 016,

        [PersianName("انتقال کالا بین انبارها")]
        enteghalBeyneAnbar = 017,

   

        [PersianName("چک دریافتنی")]
        CheckM = 060,

        [PersianName("برگشت چک شخصی")]
        CheckShakhsiBargasht = 034,

        [PersianName("اعلام وصول چک شخصی")]
        CheckShakhshiElameVosol = 035,

        [PersianName("سند حسابداری")]
        ManualSanad = 050,

        [PersianName("ورود و خروج کاربر")]
        Main = 051,
    }

    /*       ******* هشدار مهم *********
         * اگر list  بعدی شامل کدهاست 
         * عدد 50 و 51 را تغییر ندید 
         * 
         * والا در حسابداری خطا خواهید خورد
         */
}

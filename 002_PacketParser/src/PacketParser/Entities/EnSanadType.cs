/*
 * Numbers document types as short values with Persian labels; none = 0 is the default, and 1–17
 * run without gaps.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnSanadType : short
    {
        [PersianName("نامشخص")]
        none = 0,
        [PersianName("سند دریافت")]
        Reception = 1,
        [PersianName("سند پرداخت")]
        Pardakht = 2,
        [PersianName("فاکتور فروش")]
        OrderSell = 3,
        [PersianName("فاکتور خرید")]
        OrderBuy = 4,
        [PersianName("افتتاح حساب")]
        EftetaheHesab = 5,
        /// <summary>
        /// From here the numbers differ from Document: OrderBackBuy is 6 here and 7 there, and
        /// BankBankEnteghal is 8 here and 13 there. The two enums therefore convert by name only.
        /// </summary>
        [PersianName("فاکتور برگشت از خرید")]
        OrderBackBuy = 6,
        [PersianName("فاکتور برگشت از فروش")]
        OrderBackSell = 7,
        [PersianName("انتقال وجه بین بانکها")]
        BankBankEnteghal = 8,
        [PersianName("انتقال وجه بین صندوقها")]
        SandoghSandoghEnteghal = 9,
        [PersianName("کسر کارمزد از بانک")]
        BankKasreKarmozd = 10,
        [PersianName("واریز نقد به بانک")]
        BankVarizeNaghd = 11,
        [PersianName("واریز سود به بانک")]
        BankVarizeSood = 12,
        [PersianName("دریافت وجه نقد از بانک")]
        BankDaryafteNaghd = 13,
        [PersianName("پیش فاکتور")]
        PishFactor = 14,
        [PersianName("رسید تولید")]
        Tolid = 15,
        [PersianName("فاکتور ضایعات")]
        Zayeat = 16,
        [PersianName("انتقال کالا بین انبارها")]
        enteghalBeyneAnbar = 17,
        /// <summary>
        /// CheckM = 60 is declared before 34 and 35; explicit values make declaration order
        /// irrelevant to the numbers.
        /// </summary>
        [PersianName("چک دریافتنی")]
        CheckM = 60,
        [PersianName("برگشت چک شخصی")]
        CheckShakhsiBargasht = 34,
        [PersianName("اعلام وصول چک شخصی")]
        CheckShakhshiElameVosol = 35,
        [PersianName("سند حسابداری")]
        ManualSanad = 50,
        [PersianName("ورود و خروج کاربر")]
        Main=51,
    }
}

/*
 * Report filter kinds as short values 0 to 22, each with a Persian label; None is zero and the
 * default. They cover date and number, products, parties, user and depot, amounts, the description
 * and account codes, then serial, warranty, route, logging and share percentage.
 */
using PersianNameAttribute;


namespace PacketParser.Entities
{
    public enum EnReportGeneratorFilterType : short
    {
        [PersianName("نا مشخص")]
        None  = 0,

        [PersianName("تاریخ")]
        Date = 1,

        [PersianName("شماره")]
        Number = 2,

        [PersianName("کالا")]
        Product = 3,

        [PersianName("گروه کالا")]
        ProductGroup = 4,

        /// <summary>
        /// Products and parties each have a single-item, group and hand-picked list form: products
        /// at 3 to 5, parties at 6 to 8.
        /// </summary>
        [PersianName("لیست انتخابی کالاها")]
        ProductList = 5,

        [PersianName("طرف حساب")]
        Customer = 6,

        [PersianName("گروه اشخاص")]
        CustomerGroup = 7,

        [PersianName("لیست انتخابی اشخاص")]
        CustomerList = 8,

        [PersianName("کاربر")]
        User = 9,

        [PersianName("انبار")]
        Depot = 10,

        /// <summary>
        /// Values 11 to 13 filter on an amount, the debit amount and the credit amount.
        /// </summary>
        [PersianName("مبلغ")]
        Price = 11,

        [PersianName("مبلغ بدهکار")]
        DebitPrice = 12,

        [PersianName("مبلغ بستانکار")]
        CreditPrice = 13,

        /// <summary>
        /// Values 14 to 17 filter on the voucher description and on the tafsil, moein and kol
        /// codes.
        /// </summary>
        [PersianName("شرح سند")]
        SanadDesc = 14,

        [PersianName("کد تفصیل")]
        TafsilCode = 15,

        [PersianName("کد معین")]
        MoeinCode = 16,

        [PersianName("کد کل")]
        KolCode = 17,

        [PersianName("سریال")]
        Serial = 18,

        [PersianName("کد گارانتی")]
        Garanti = 19,

        [PersianName("مسیر")]
        Masir = 20,

        [PersianName("لاگ گیری")]
        Log = 21,

        [PersianName("درصد مشارکت")]
        Mosharekat = 22,
    }
}

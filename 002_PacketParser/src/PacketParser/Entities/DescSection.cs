/*
 * Names the sections a description text belongs to, from purchase and sale documents to tickets
 * and visits, each with a Persian display label.
 */
namespace PacketParser.Entities
{
    public enum DescSection
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        None = 0,
        [PersianNameAttribute.PersianName("خرید")]
        Buy = 1,
        /// <summary>
        /// Members from BBuy to Sell_ take implicit numbers counting up from Buy: BBuy is 2, Sell
        /// 3, BSell 4, and so on to Sell_ at 13. Inserting a member anywhere in this run shifts
        /// every later value.
        /// </summary>
        [PersianNameAttribute.PersianName("برگشت از خرید")]
        BBuy,
        [PersianNameAttribute.PersianName("فروش")]
        Sell,
        [PersianNameAttribute.PersianName("فاکتور برگشت از فروش")]
        BSell,
        [PersianNameAttribute.PersianName("سند دریافت")]
        Reception,
        [PersianNameAttribute.PersianName("سند پرداخت")]
        Pardakht,
        [PersianNameAttribute.PersianName("سند حسابداری یک سطری")]
        SanadSimple,
        [PersianNameAttribute.PersianName("سند حسابداری")]
        Sanad,
        [PersianNameAttribute.PersianName("اقلام فاکتورها")]
        Factor,
        [PersianNameAttribute.PersianName("معایب ذکر شده")]
        ResidProblem,
        [PersianNameAttribute.PersianName("موارد درخواستی")]
        ResidDarkhast ,
        [PersianNameAttribute.PersianName("قرارداد")]
        HozorGharadad,
        /// <summary>
        /// Shares its label with Sell, so the label alone does not tell the two apart.
        /// </summary>
        [PersianNameAttribute.PersianName("فروش")]
        Sell_,        
        //---------------------------Ticket--------------------------
        [PersianNameAttribute.PersianName("عنوان تیکت")]
        Tickettitle = 50,
        /// <summary>
        /// Ticket entries start at 50 and visit entries at 60, which keeps each group apart from
        /// the implicit run that ends at 13.
        /// </summary>
        [PersianNameAttribute.PersianName("توضیحات تیکت")]
        TicketDesc = 51,
        [PersianNameAttribute.PersianName("توضیحات جزئیات تیکت")]
        TicketDetDesc = 52,
        //------------------visitor-----------------------------------
        [PersianNameAttribute.PersianName("توضیحات ویزیت")]
        VisitDesc = 60,
        [PersianNameAttribute.PersianName("توضیحات مدیر")]
        VisitDetAdminDesc = 61,        
        [PersianNameAttribute.PersianName("توضیحات ویزیتور")]
        VisitDetVisitorDesc = 62,
    }
}

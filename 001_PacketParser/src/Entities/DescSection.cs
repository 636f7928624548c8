/*
 * Sections for Desc entries, stored as a short. Document kinds sit at 1 to 9, the Resid entries
 * and HozorGharadad at 10 to 12, ticket fields at 50 to 52 and visit fields at 60 to 62.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

public enum DescSection: short

    {
        [PersianName("نامشخص")]
        None=0,
        [PersianName("خرید")]
        Buy =1,
        [PersianName("برگشت از خرید")]
        BBuy = 2,
        [PersianName("فروش")]
        Sell = 3,
        [PersianName("فاکتور برگشت از فروش")]
        BSell = 4,
        [PersianName("سند دریافت")]
        Reception = 5,
        [PersianName("سند پرداخت")]
        Pardakht = 6,
        [PersianName("سند حسابداری یک سطری")]
        SanadSimple = 7,
        [PersianName("سند حسابداری")]
        Sanad = 8,
        [PersianName("اقلام فاکتورها")]
        Factor = 9,
        [PersianName("معایب ذکر شده")]
        ResidProblem = 10,
        [PersianName("موارد درخواستی")]
        ResidDarkhast = 11,
        [PersianName("قرارداد")]
        HozorGharadad = 12,
        /// <summary>
        /// Sell_ at 13 carries the same Persian name as Sell at 3, so the display name alone does
        /// not show which member was chosen.
        /// </summary>
        [PersianName("فروش")]
        Sell_ = 13,
        [PersianName("عنوان تیکت")]
        Tickettitle = 50,
        [PersianName("توضیحات تیکت")]
        TicketDesc = 51,
        [PersianName("توضیحات جزئیات تیکت")]
        TicketDetDesc = 52,
        [PersianName("توضیحات ویزیت")]
        VisitDesc = 60,
        [PersianName("توضیحات مدیر")]
        VisitDetAdminDesc = 61,
        [PersianName("توضیحات ویزیتور")]
        VisitDetVisitorDesc = 62
    }

/*
 * Lists the actions a card can trigger, stored as short values 0 to 22 with no gaps, each carrying
 * a Persian display label through PersianName. The labels cover opening a menu, adding or removing
 * invoice items, the save variants, and moving between or cancelling invoices.
 */
using System;
using PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// The type is backed by short, so a stored value must be 0 to 22 to match a member; any other
    /// short still casts in but has no name or label.
    /// </summary>
    public enum EnCardType : short
    {
        [PersianName("رفتن به منوی خاص")]
        GoToMenu = 0,

        [PersianName("افزودن کالا به فاکتور")]
        IncreaseProduct = 1,

        [PersianName("Action")]
        Action = 2,

        [PersianName("حذف کالا از فاکتور")]
        RemoveProduct = 3,

        /// <summary>
        /// Each plain save is even and its print form is the next odd value, so SaveCash is 4 and
        /// SaveCashAndPrint is 5.
        /// </summary>
        [PersianName("ذخیره نقدی")]
        SaveCash = 4,

        [PersianName("ذخیره نقدی و چاپ")]
        SaveCashAndPrint = 5,

        [PersianName("ذخیره")]
        Save = 6,

        [PersianName("ذخیره و چاپ")]
        SaveAndPrint = 7,

        /// <summary>
        /// Card reader n saves as 6 + 2n and saves-and-prints as 7 + 2n; for reader 3 that gives 12
        /// and 13.
        /// </summary>
        [PersianName("ذخیره کارتخوان 1")]
        Poss1 = 8,

        [PersianName("دخیره کارتخوان 1 و چاپ")]
        Poss1AndPrint = 9,

        [PersianName("ذخیره کارتخوان 2")]
        Poss2 = 10,

        [PersianName("ذخیره کارتخوان 2 و چاپ")]
        Poss2AndPrint = 11,

        [PersianName("ذخیره کارتخوان 3")]
        Poss3 = 12,

        [PersianName("ذخیره کارتخوان 3 و چاپ")]
        Poss3AndPrint = 13,

        [PersianName("ذخیره کارتخوان 4")]
        Poss4 = 14,

        [PersianName("ذخیره کارتخوان 4 و چاپ")]
        Poss4AndPrint = 15,

        /// <summary>
        /// Per their labels, values 16 to 21 start a new invoice, step back or forward, jump to
        /// today's first or last invoice, or cancel one.
        /// </summary>
        [PersianName("ثبت فاکتور جدید")]
        NewOrder = 16,

        [PersianName("فاکتور قبل")]
        PreviewsOrder = 17,

        [PersianName("فاکتور بعد")]
        NextOrder = 18,

        [PersianName("اولین فاکتور امروز")]
        FirstTodayOrder = 19,

        [PersianName("آخرین فاکتور امروز")]
        LastTodayOrder = 20,

        [PersianName("ابطال فاکتور")]
        RemoveOrder = 21,

        [PersianName("DynamicGroups")]
        DynamicGroups = 22,
    }
}

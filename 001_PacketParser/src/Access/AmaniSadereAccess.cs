/*
 * Permission flags for the AmaniSadere invoice section, all starting true. Update, delete, print
 * and report each come in two forms: one covering all users' invoices and a _Self form covering
 * only the user's own. Insert, kardex-price viewing and item-price editing round out the set.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class AmaniSadereAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور فاکتور امانی ما نزد دیگران")]
        public bool AmaniSadere_Insert { get; set; } = true;

        /// <summary>
        /// Per its label, this flag covers invoices of all users, while the matching _Self flag
        /// covers only the user's own. The two are stored independently, so nothing here stops one
        /// being false while the other is true.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_ReportSelf { get; set; } = true;

        /// <summary>
        /// Governs only whether the kardex unit price is shown. Changing item prices is a separate
        /// flag, EditPrice.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده فی کاردکس ")]
        public bool AmaniSadere_SeePrice { get; set; } = true;

        /// <summary>
        /// EditPrice carries no section prefix, so the same property name also appears in
        /// AmaniVaredeAccess and AnbarGardaniAccess. Callers must reach it through the owning
        /// section object.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام")]
        public bool EditPrice { get; set; } = true;
    }
}

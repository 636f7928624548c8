/*
 * Permission flags for the AmaniVarede invoice section, all starting true. It mirrors
 * AmaniSadereAccess flag for flag: insert; update, delete, print and report in both all-users and
 * _Self forms; kardex-price viewing; and item-price editing.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class AmaniVaredeAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور فاکتور امانی دیگران نزد ما")]
        public bool AmaniVarede_Insert { get; set; } = true;

        /// <summary>
        /// Covers deletion of any user's invoice, per its label. AmaniVarede_Delete_Self is stored
        /// separately for the user's own invoices, and the class does not tie the two together.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_ReportSelf { get; set; } = true;

        /// <summary>
        /// Separate from EditPrice: a user may be allowed to see the kardex price without being
        /// allowed to change item prices, or the reverse.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده فی کاردکس")]
        public bool AmaniVarede_SeePrice { get; set; } = true;

        /// <summary>
        /// Shares its name with EditPrice in the other section classes, so it is only distinguished
        /// by the section property that holds it.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام")]
        public bool EditPrice { get; set; } = true;
    }
}

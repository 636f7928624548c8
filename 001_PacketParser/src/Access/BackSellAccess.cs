/*
 * Permission flags for the BackSell invoice section, all starting true. Record operations come in
 * all-users and _Self pairs. Further flags allow reporting on previous days and editing price,
 * invoice discount, item discount, tax and avarez percentages, and the visitor commission percent.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class BackSellAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور فاکتور برگشت از فروش")]
        public bool BackSell_Insert { get; set; } = true;

        /// <summary>
        /// Per its label, this flag applies to invoices of all users; BackSell_Delete_Self applies
        /// only to the user's own. Each is stored on its own, with no rule here linking them.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از فروش(فقط خودش)")]
        public bool BackSell_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از فروش(فقط خودش)")]
        public bool BackSell_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از فروش(فقط خودش)")]
        public bool BackSell_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از فروش(فقط خودش)")]
        public bool BackSell_ReportSelf { get; set; } = true;


        /// <summary>
        /// Covers reports on invoices from earlier days. It is kept separate from BackSell_Report
        /// and BackSell_ReportSelf.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارش گیری از فاکتورهای برگشت از فروش روز های قبل")]
        public bool BackSell_ReportPreviuseDay { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فاکتور")]
        public bool BackSell_EditPrice { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف فاکتور")]
        public bool BackSell_EditDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool BackSell_EditAghlamDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد مالیات فاکتور")]
        public bool BackSell_EditTax { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد عوارض فاکتور")]
        public bool BackSell_EditAvarez { get; set; } = true;


        /// <summary>
        /// EditVisitorPercent has no section prefix. Among the classes shown, only BackSell carries
        /// a flag for the visitor commission percent.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر درصد پورسانت بازاریاب")]
        public bool EditVisitorPercent { get; set; } = true;

    }
}

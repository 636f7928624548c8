/*
 * Permission flags for the BackBuy invoice section, all starting true. Record operations come in
 * all-users and _Self pairs. Further flags allow reporting on earlier days and changing item
 * price, invoice discount, item discount, tax percent and avarez percent.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class BackBuyAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور فاکتور برگشت از خرید")]
        public bool BackBuy_Insert { get; set; } = true;

        /// <summary>
        /// The label marks this as all users' invoices; BackBuy_Delete_Self covers only the user's
        /// own. Both are plain independent booleans, so any combination can be stored.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از خرید(فقط خودش)")]
        public bool BackBuy_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از خرید(فقط خودش)")]
        public bool BackBuy_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از خرید(فقط خودش)")]
        public bool BackBuy_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از خرید(فقط خودش)")]
        public bool BackBuy_ReportSelf { get; set; } = true;


        /// <summary>
        /// A separate switch for reports on invoices from previous days. Its label does not say
        /// whether it narrows or adds to the two report flags above.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارش گیری از فاکتورهای برگشت از خرید روز های قبل")]
        public bool BackBuy_ReportPreviuseDay { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فاکتور")]
        public bool BackBuy_EditPrice { get; set; } = true;

        /// <summary>
        /// The invoice-level discount and the per-item discount, BackBuy_EditAghlamDiscount, are
        /// distinct flags, so either can be locked while the other stays editable.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر تخفیف فاکتور")]
        public bool BackBuy_EditDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool BackBuy_EditAghlamDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد مالیات فاکتور")]
        public bool BackBuy_EditTax { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد عوارض فاکتور")]
        public bool BackBuy_EditAvarez { get; set; } = true;

    }
}

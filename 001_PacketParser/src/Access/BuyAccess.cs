/*
 * Permission flags for the Buy invoice section, all starting true. Record operations come in
 * all-users and _Self pairs. Further flags allow changing item price, invoice discount, item
 * discount, tax percent and avarez percent.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class BuyAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور فاکتور خرید")]
        public bool Buy_Insert { get; set; } = true;

        /// <summary>
        /// Applies to all users' invoices, per its label; Buy_Delete_Self below covers only the
        /// user's own. The two are stored independently.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("حذف فاکتور خرید(کلیه کاربران) ")]
        public bool Buy_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور خرید(کلیه کاربران) ")]
        public bool Buy_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور خرید(فقط خودش) ")]
        public bool Buy_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور خرید(فقط خودش) ")]
        public bool Buy_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور خرید(کلیه کاربران) ")]
        public bool Buy_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور خرید(فقط خودش) ")]
        public bool Buy_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های خرید(کلیه کاربران) ")]
        public bool Buy_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های خرید(فقط خودش) ")]
        public bool Buy_ReportSelf { get; set; } = true;


        /// <summary>
        /// Unlike BackBuyAccess, this class has no previous-day report flag. Report access here
        /// rests only on Buy_Report and Buy_ReportSelf.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فاکتور")]
        public bool Buy_EditPrice { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف فاکتور")]
        public bool Buy_EditDiscount { get; set; } = true;

        /// <summary>
        /// The per-item discount is a separate flag from Buy_EditDiscount, so either can be locked
        /// while the other stays editable.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool Buy_EditAghlamDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد مالیات فاکتور")]
        public bool Buy_EditTax { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد عوارض فاکتور")]
        public bool Buy_EditAvarez { get; set; } = true;
    }
}

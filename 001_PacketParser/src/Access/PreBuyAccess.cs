/*
 * Holds sixteen permission flags for pre-purchase invoices, per the Persian labels: issuing,
 * editing, deleting, printing, reporting, converting to a purchase invoice, and changing prices,
 * discounts, tax and duty percentages. Each starts true with a matching DefaultValue(true), so a
 * new instance grants all of them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PacketParser.BusinessLayer;
using PacketParser.Models;
using PersianNameAttribute;
using Serilog;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters;
namespace PacketParser.Access
{
    public class PreBuyAccess
    {
        [DefaultValue(true), PersianName("صدور فاکتور پیش خرید")]
        public bool PreBuy_Insert { get; set; } = true;
        /// <summary>
        /// Delete, Update, Print and Report are the all-users variants. Each has an own-documents
        /// twin ending in _Self or Self, and the two are set independently.
        /// </summary>
        [DefaultValue(true), PersianName("حذف فاکتور پیش خرید (کلیه کاربران) ")]
        public bool PreBuy_Delete { get; set; } = true;
        [DefaultValue(true), PersianName("ویرایش فاکتور پیش خرید (کلیه کاربران) ")]
        public bool PreBuy_Update { get; set; } = true;
        [DefaultValue(true), PersianName("ویرایش فاکتور پیش خرید (فقط خودش) ")]
        public bool PreBuy_Update_Self { get; set; } = true;
        [DefaultValue(true), PersianName("حذف فاکتور پیش خرید (فقط خودش) ")]
        public bool PreBuy_Delete_Self { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ فاکتور پیش خرید (کلیه کاربران) ")]
        public bool PreBuy_Print { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ فاکتور پیش خرید (فقط خودش) ")]
        public bool PreBuy_Print_Self { get; set; } = true;
        [DefaultValue(true), PersianName("گزارش گیری فاکتورهای پیش خرید (کلیه کاربران) ")]
        public bool PreBuy_Report { get; set; } = true;
        [DefaultValue(true), PersianName("گزارش گیری فاکتورهای پیش خرید (فقط خودش) ")]
        public bool PreBuy_ReportSelf { get; set; } = true;
        /// <summary>
        /// A separate switch for reporting on previous days' pre-purchase invoices, apart from the
        /// two report scopes above.
        /// </summary>
        [DefaultValue(true), PersianName("گزارش گیری از فاکتورهای پیش خرید روز های قبل")]
        public bool PreBuy_ReportPreviuseDay { get; set; } = true;
        [DefaultValue(true), PersianName("تبدیل پیش خرید به فاکتور خرید")]
        public bool PreBuy_Tabdil { get; set; } = true;
        /// <summary>
        /// Each of the five Edit flags gates one change, per its label: item prices, invoice
        /// discount, item discounts, tax percent and duty percent.
        /// </summary>
        [DefaultValue(true), PersianName("تغییر قیمت اقلام فاکتور")]
        public bool PreBuy_EditPrice { get; set; } = true;
        [DefaultValue(true), PersianName("تغییر تخفیف فاکتور")]
        public bool PreBuy_EditDiscount { get; set; } = true;
        [DefaultValue(true), PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool PreBuy_EditAghlamDiscount { get; set; } = true;
        [DefaultValue(true), PersianName("تغییر درصد مالیات فاکتور")]
        public bool PreBuy_EditTax { get; set; } = true;
        [DefaultValue(true), PersianName("تغییر درصد عوارض فاکتور")]
        public bool PreBuy_EditAvarez { get; set; } = true;
    }
}

/*
 * Collects permission flags for sales pre-invoices according to the Persian labels. They cover
 * issue, delete, edit, print and report in all-users and own-only forms, conversion into a sales
 * invoice, and editing of prices, discounts, tax, levy and marketer commission. Each flag is set
 * true by its initializer, which gives a new instance full rights. The DefaultValue attribute only
 * repeats that value as metadata.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class PishFactor
{
    [DefaultValue(true)]
    [PersianName("صدور پیش فاکتور فروش")]
    public bool PishFactor_Insert { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف پیش فاکتور فروش (کلیه کاربران) ")]
    public bool PishFactor_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش پیش فاکتور فروش (کلیه کاربران) ")]
    public bool PishFactor_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش پیش فاکتور فروش (فقط خودش) ")]
    public bool PishFactor_Update_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف پیش فاکتور فروش (فقط خودش) ")]
    public bool PishFactor_Delete_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("چاپ پیش فاکتور فروش (کلیه کاربران) ")]
    public bool PishFactor_Print { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ پیش فاکتور فروش (فقط خودش) ")]
    public bool PishFactor_Print_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری پیش فاکتورهای فروش (کلیه کاربران) ")]
    public bool PishFactor_Report { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری پیش فاکتورهای فروش (فقط خودش) ")]
    public bool PishFactor_ReportSelf { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری از پیش فاکتورهای فروش روز های قبل")]
    public bool PishFactor_ReportPreviuseDay { get; set; } = true;

    /// <summary>
    /// The label covers turning a pre-invoice into a sales invoice.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("تبدیل پیش فاکتور به فاکتور فروش")]
    public bool PishFactor_Tabdil { get; set; } = true;
    /// <summary>
    /// The edit flags from here on are separate rights. There is one for item prices, one for the
    /// invoice-wide discount and one for per-item discounts, followed by the tax and levy
    /// percentages.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("تغییر قیمت اقلام فاکتور")]
    public bool PishFactor_EditPrice { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("تغییر تخفیف فاکتور")]
    public bool PishFactor_EditDiscount { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("تغییر تخفیف اقلام فاکتور")]
    public bool PishFactor_EditAghlamDiscount { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("تغییر درصد مالیات فاکتور")]
    public bool PishFactor_EditTax { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("تغییر درصد عوارض فاکتور")]
    public bool PishFactor_EditAvarez { get; set; } = true;
    /// <summary>
    /// This name lacks the PishFactor_ prefix the other members share, so match it as written.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("تغییر درصد پورسانت بازاریاب")]
    public bool EditVisitorPercent { get; set; } = true;
}

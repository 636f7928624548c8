/*
 * Lists the permission flags for accounting vouchers, per the Persian labels. They cover issuing,
 * deleting, editing, printing and reporting, mostly paired as an all-users flag and an own-only
 * flag. There are also flags for moving vouchers between temporary and permanent, and for
 * aggregating and renumbering them. Each flag starts true.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class ManualSanadAccess
{
    [DefaultValue(true)]
    [PersianName("صدور سند حسابداری")]
    public bool ManualSanad_Insert { get; set; } = true;
    /// <summary>
    /// This flag carries the all-users label, and the _Self counterparts below cover only the
    /// user's own vouchers. The two exist side by side, and each keeps its own value.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("حذف سند حسابداری (کلیه کاربران) ")]
    public bool ManualSanad_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش سند حسابداری (کلیه کاربران) ")]
    public bool ManualSanad_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش سند حسابداری (فقط خودش) ")]
    public bool ManualSanad_Update_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف سند حسابداری (فقط خودش) ")]
    public bool ManualSanad_Delete_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("چاپ سند حسابداری (کلیه کاربران) ")]
    public bool ManualSanad_Print { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ سند حسابداری (فقط خودش) ")]
    public bool ManualSanad_Print_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری اسناد حسابداری (کلیه کاربران) ")]
    public bool ManualSanad_Report { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری اسناد حسابداری (فقط خودش) ")]
    public bool ManualSanad_ReportSelf { get; set; } = true;
    /// <summary>
    /// These three names start with a lowercase m. Any code that finds properties by name must use
    /// the spelling as written.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("تبدیل سند دائم به موقت")]
    public bool manualSanad_Permanent2temp { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("تبدیل سند موقت به دائم")]
    public bool manualSanad_Temp2Permanent { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("تجمیع و تغییر شماره اسناد")]
    public bool manualSanad_AggSanad { get; set; } = true;

    /// <summary>
    /// The label reads as issuing a single-row voucher, which is a separate permission from the
    /// general insert flag above.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("صدور سند حسابداری یک سطری")]
    public bool ManualSanad_Insert_Simple { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("مشاهده عطف سند")]
    public bool ManualSanad_ShowId { get; set; } = true;

}

/*
 * Holds permission flags for payment documents, named by the Persian labels. They cover issue,
 * delete, edit, print and report, split into all-users and own-only variants, plus reporting on
 * earlier days. All start as true through their initializers.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class PardakhtAccess
{
    [DefaultValue(true)]
    [PersianName("صدور سند پرداخت")]
    public bool Pardakht_Insert { get; set; } = true;
    /// <summary>
    /// The all-users and _Self flags are independent properties, so clearing one leaves the other
    /// as it was.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("حذف سند پرداخت (کلیه کاربران) ")]
    public bool Pardakht_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش سند پرداخت (کلیه کاربران) ")]
    public bool Pardakht_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش سند پرداخت (فقط خودش) ")]
    public bool Pardakht_Update_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف سند پرداخت (فقط خودش) ")]
    public bool Pardakht_Delete_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("چاپ سند پرداخت (کلیه کاربران) ")]
    public bool Pardakht_Print { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ سند پرداخت (فقط خودش) ")]
    public bool Pardakht_Print_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری اسناد پرداخت (کلیه کاربران) ")]
    public bool Pardakht_Report { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری اسناد پرداخت (فقط خودش) ")]
    public bool Pardakht_ReportSelf { get; set; } = true;
    /// <summary>
    /// This label covers reports on payment documents from previous days. The name is spelled
    /// Previuse and must be used that way.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("گزارش گیری از اسناد پرداخت روز های قبل")]
    public bool Pardakht_ReportPreviuseDay { get; set; } = true;
}

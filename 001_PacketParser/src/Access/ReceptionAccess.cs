/*
 * Carries the permission flags for receipt documents per the Persian labels. They cover issue,
 * delete, edit, print and report in all-users and own-only forms, plus reports on and editing of
 * earlier days' documents. Each flag begins as true.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class ReceptionAccess
{
    [DefaultValue(true)]
    [PersianName("صدور سند دریافت")]
    public bool Reception_Insert { get; set; } = true;
    /// <summary>
    /// Flags without _Self carry the all-users label, while the _Self ones cover only the user's
    /// own documents. Nothing here ties the two together.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("حذف سند دریافت (کلیه کاربران) ")]
    public bool Reception_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش سند دریافت (کلیه کاربران) ")]
    public bool Reception_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش سند دریافت (فقط خودش) ")]
    public bool Reception_Update_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف سند دریافت (فقط خودش) ")]
    public bool Reception_Delete_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("چاپ سند دریافت (کلیه کاربران) ")]
    public bool Reception_Print { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ سند دریافت (فقط خودش) ")]
    public bool Reception_Print_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری اسناد دریافت (کلیه کاربران) ")]
    public bool Reception_Report { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری اسناد دریافت (فقط خودش) ")]
    public bool Reception_ReportSelf { get; set; } = true;
    /// <summary>
    /// Reporting on earlier days and editing earlier days' documents (Reception_Update_NODate) are
    /// separate flags. Update_NODate is the only edit flag here tied to past dates.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("گزارش گیری از اسناد دریافت روز های قبل")]
    public bool Reception_ReportPreviuseDay { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("ویرایش سندهای دریافت روزهای قبل")]
    public bool Reception_Update_NODate { get; set; } = true;

}

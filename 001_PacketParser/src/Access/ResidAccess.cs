/*
 * Defines permission flags for goods delivery receipts per the Persian labels. They cover issue,
 * delete, edit, print and report in all-users and own-only forms, plus declaring delivery to a
 * person. All flags start true.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class ResidAccess
{

    /// <summary>
    /// Each property pairs DefaultValue(true) with an = true initializer. The attribute alone sets
    /// nothing, so a changed default needs both edited.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("صدور رسید تحویل کالا")]
    public bool Resid_Insert { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف رسید تحویل کالا (کلیه کاربران) ")]
    public bool Resid_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش رسید تحویل کالا (کلیه کاربران) ")]
    public bool Resid_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش رسید تحویل کالا (فقط خودش) ")]
    public bool Resid_Update_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف رسید تحویل کالا (فقط خودش) ")]
    public bool Resid_Delete_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("چاپ رسید تحویل کالا (کلیه کاربران) ")]
    public bool Resid_Print { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ رسید تحویل کالا (فقط خودش) ")]
    public bool Resid_Print_Self { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری از رسید ها (کلیه کاربران) ")]
    public bool Resid_Report { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش گیری از رسید ها (فقط خودش) ")]
    public bool Resid_ReportSelf { get; set; } = true;

    /// <summary>
    /// Declaring delivery to a person has an all-users flag and a _Self flag for the user's own
    /// receipts, like the other actions.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("اعلام تحویل به شخص (کلیه کاربران) ")]
    public bool Resid_Tahvil { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("اعلام تحویل به شخص (فقط خودش) ")]
    public bool Resid_Tahvil_Self { get; set; } = true;

}

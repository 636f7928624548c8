/*
 * Groups boolean permission flags for the chart of accounts and its levels, each labelled in
 * Persian through PersianName. Every flag is initialised to true, so a new instance allows every
 * action until a flag is switched off.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class HesabAccess
{
    [DefaultValue(true)]
    [PersianName("مشاهده چارت حسابها")]
    public bool Hesab_See { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("تعریف حساب")]
    public bool Hesab_Insert { get; set; } = true;
    /// <summary>
    /// The label on this Delete flag reads as blocking an account rather than removing it.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("مسدود کردن حساب ")]
    public bool Hesab_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش حساب")]
    public bool Hesab_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("مشاهده مانده موجودی")]
    public bool Hesab_SeeAccount { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ لیست حسابها")]
    public bool Hesab_Print { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("لیست حساب های کل")]
    public bool Hesab_Kol { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("لیست حساب های دفتر معین")]
    public bool Hesab_Moein { get; set; } = true;

    /// <summary>
    /// The Moein_ and Tafsil_ flags carry a different prefix from the Hesab_ ones but live in this
    /// class. Their labels cover defining, editing and deleting those ledgers.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("تعریف دفتر معین")]
    public bool Moein_Insert { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش دفتر معین")]
    public bool Moein_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف دفتر معین")]
    public bool Moein_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("لیست حساب های تفصیلی")]
    public bool Hesab_Tafsil { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("ایجاد حساب های تفصیلی")]
    public bool Tafsil_Insert { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ویرایش حساب های تفصیلی")]
    public bool Tafsil_Update { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف حساب های تفصیلی")]
    public bool Tafsil_Delete { get; set; } = true;
    /// <summary>
    /// The attributes here come in the reverse order. This has no effect on what either attribute
    /// states.
    /// </summary>
    [PersianName("گروه های تفصیلی")]
    [DefaultValue(true)]
    public bool Hesab_TafsilLevel { get; set; } = true;
}

/*
 * Lists permission flags for accounting reports per the Persian labels, such as the journal,
 * ledgers, trial balance, profit and loss, balance sheet and account breakdowns. Most properties
 * own a stored value that starts true. c instead reads and writes Report_Moein, and the two
 * properties at the end have no DefaultValue attribute.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class ReportsAccess
{

    [DefaultValue(true)]
    [PersianName("گزارش گیری کارکرد روزانه")]
    public bool Report_Rozane { get; set; } = true;

    /// <summary>
    /// The blank line between the attributes has no effect, and both still apply to the property
    /// below.
    /// </summary>
    [DefaultValue(true)]

    [PersianName("گزارش دفتر روزنامه")]
    public bool Report_Rozname { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("گزارش معین")]
    public bool Report_Moein { get; set; } = true;

    /// <summary>
    /// Has no storage of its own: reading c returns Report_Moein and setting it changes
    /// Report_Moein, so the two always agree. It also carries no PersianName label.
    /// </summary>
    [DefaultValue(true)]
    public bool c { get => Report_Moein; set => Report_Moein = value; }
    [DefaultValue(true)]

    [PersianName("تراز آزمایشی")]
    public bool Report_TarazAzmayeshi { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("صورت سود و زیان")]
    public bool Report_SodoZian { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("ترازنامه")]
    public bool Report_Tarazname { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("تراز حسابها")]
    public bool Report_TarazeHesabha { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("گزارش اسناد")]
    public bool Report_Asnad { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("دفتر کل")]
    public bool Report_Kol { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("گزارش تفصیلی حساب ها")]
    public bool Report_Tafsil { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("گزارش کلی حساب ها")]
    public bool Report_HesabKoli { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("گزارش تفکیک یک معین به حساب های  تفصیل")]
    public bool Report_Moein2Tafsils { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("گزارش تفکیک یک تفصیل به حساب های معین")]
    public bool Report_TajmieTafsili { get; set; } = true;
    [DefaultValue(true)]

    [PersianName("گزارش تجمعی حساب های تفصیلی")]
    public bool Report_Tafsil2Moeins { get; set; } = true;


    [DefaultValue(true)]

    [PersianName("صورت معاملات فصلی")]
    public bool Report_MoamelatFasli { get; set; } = true;
    /// <summary>
    /// There is no DefaultValue attribute here, but the initializer still sets true, so the
    /// starting value matches the others.
    /// </summary>
    [PersianName("گزارش کلی حسابها")]
    public bool Report_Kol_Moein_Tafsil { get; set; } = true;

    /// <summary>
    /// Shares its label text with Report_MoamelatFasli, so the label alone does not tell the two
    /// flags apart.
    /// </summary>
    [PersianName("صورت معاملات فصلی")]
    public bool Report_TTMS { get; set; } = true;
}

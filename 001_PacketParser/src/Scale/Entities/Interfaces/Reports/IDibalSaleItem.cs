/*
 * Declares the fields of one line of a scale sale report. These are the Raw text and a Parsed
 * flag, then receipt-level numbers and totals with their signs, then two item slots suffixed 1 and
 * 2, and finally the raw and combined date and time.
 */
namespace PacketParser.Scale.Entities.Interfaces.Reports;

/// <summary>
/// رابط کاربری تعریف فیلد های یک خط از گزارش فروش ترازوی داباش
/// </summary>
public interface IDibalSaleItem
{
    /// <summary>
    /// Raw holds the source text, and Parsed is a separate flag, so check it before relying on the
    /// typed fields.
    /// </summary>
    string Raw { get; set; }
    bool Parsed { get; set; }
    int FactorNo { get; set; }
    int ClientKey { get; set; }
    short SectionNo { get; set; }
    short SectionMessageNo { get; set; }
    /// <summary>
    /// TotalSum, Rounding and each Amount carry their own Sign member, which has three values:
    /// Positive, Negative and Zero.
    /// </summary>
    Sign TotalSumSign { get; set; }
    int TotalSum { get; set; }
    int Seller { get; set; }
    short TotalDiscount { get; set; }
    Sign RoundingSign { get; set; }
    short Rounding { get; set; }
    short AnimalNumber1 { get; set; }
    short AnimalNumber2 { get; set; }
    /// <summary>
    /// The members suffixed 1 and 2 repeat the same set of fields, so one line carries two item
    /// slots.
    /// </summary>
    int Code1 { get; set; }
    float Weight1 { get; set; }
    Sign AmountSign1 { get; set; }
    double Amount1 { get; set; }
    float Price1 { get; set; }
    short OperationType1 { get; set; }
    short VatType1 { get; set; }
    short Discount1 { get; set; }
    short AnimalLink1 { get; set; }
    int Code2 { get; set; }
    float Weight2 { get; set; }
    Sign AmountSign2 { get; set; }
    double Amount2 { get; set; }
    float Price2 { get; set; }
    short OperationType2 { get; set; }
    short VatType2 { get; set; }
    short Discount2 { get; set; }
    short AnimalLink2 { get; set; }
    /// <summary>
    /// RawDate and RawTime keep the text form beside the combined Date value.
    /// </summary>
    string RawDate { get; set; }
    string RawTime { get; set; }
    System.DateTime Date { get; set; }
    short Group { get; set; }
    char Key2 { get; set; }
    string Key { get; set; }
}

/*
 * Declares a receipt header: workstation address and number, serial and receipt numbers, time,
 * user, invoice type, and int totals for amounts, weights, items and tax.
 */
namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_ReceiptHeader : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public string WorkstationIp { get; set; }

    public int SerialNumber { get; set; }

    public int ReceiptNumber { get; set; }

    public System.DateTime ReceiptTime { get; set; }

    public string GhorfehName { get; set; }

    public short WorkstationNumber { get; set; }

    public string UserName { get; set; }

    public short InvoiceType { get; set; }

    public int DiscountSupercharge { get; set; }

    public int TotalAmounts { get; set; }

    public int TotalWeights { get; set; }

    public int TotalItems { get; set; }

    public int TotalTax { get; set; }

    /// <summary>
    /// Tax is a short, kept beside the int TotalTax, so the two members have different ranges.
    /// </summary>
    public short Tax { get; set; }

    /// <summary>
    /// TotalItemFromPlu is kept beside TotalItems, and nothing here relates the two counts.
    /// </summary>
    public int TotalItemFromPlu { get; set; }
}

/*
 * Declares one line of a receipt, which points at a header record through HeaderRowGuid and is
 * ordered by ItemNumber.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_ReceiptDetail : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public Guid HeaderRowGuid { get; set; }

    public short ItemNumber { get; set; }

    public Guid ProductGuid { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// Every amount here is an int, while IScale_SaleDetail uses decimals, so mapping from those
    /// values needs an explicit conversion.
    /// </summary>
    public int Price { get; set; }

    public int Discount { get; set; }

    public int TotalDiscount { get; set; }

    public int PluTax { get; set; }

    public int TotalDetailTax { get; set; }

    public int WeightQuantity { get; set; }

    public string Unit { get; set; }

    public int TotalPrice { get; set; }

}

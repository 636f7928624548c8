/*
 * Declares one sale header from a scale: its memory link, total barcode, sale and read dates,
 * port, count and sums. It also holds an Accounting block for registering the sale with an
 * accounting register.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_Sales : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public string TotalBarcode { get; set; }
    public Guid MemoryGuid { get; set; }
    public DateTime DateM { get; set; }
    /// <summary>
    /// DateSH and ReadDateSH are string companions of DateM and ReadDateM, and nothing here keeps
    /// each pair in step.
    /// </summary>
    public string DateSH { get; set; }
    public DateTime ReadDateM { get; set; }
    public string MyProperty { get; set; }
    public string ReadDateSH { get; set; }
    public string PortIP { get; set; }
    public short Count { get; set; }
    public decimal Sum { get; set; }
    public decimal Tax { get; set; }
    public decimal Discount { get; set; }
    public decimal TotalSum { get; set; }
    public string ScaleNumber { get; set; }
    public Guid ScaleGuid { get; set; }
    public int FactorNumber { get; set; }
    public int ClerkNumber { get; set; }
    public string ScaleName { get; set; }
    /// <summary>
    /// The Accounting members repeat Sum, Discount, Tax and TotalSum, then add a register Guid,
    /// time, status and factor number.
    /// </summary>
    public decimal AccountingSum { get; set; }
    public decimal AccountingDiscount { get; set; }
    public decimal AccountingTax { get; set; }
    public decimal AccountingTotalSum { get; set; }
    public Guid AccountingRegisterGuid { get; set; }
    public DateTime AccountingRegisterTime { get; set; }
    public string CustomerFullName { get; set; }
    public int AccountingFactorNumber { get; set; }
    public bool AccountingRegisterStatus { get; set; }
}

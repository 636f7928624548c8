/*
 * Declares one sold item on a scale sale. It links the scale and product by Guid, carries product
 * code, name, PLU number and unit, and keeps two sets of amounts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_SaleDetail : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public  Guid ScaleGuid { get; set; }
    public Guid ProductGuid { get; set; }
    public string ProductCode { get; set; }
    public string ProductName { get; set; }
    public int PluNumber { get; set; }
    public string UnitName { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal Discount { get; set; }
    public decimal Tax { get; set; }
    public decimal TotalPrice { get; set; }
    public decimal QT { get; set; }
    public int IM { get; set; }
    public int MyProperty { get; set; }
    public short Order { get; set; }
    /// <summary>
    /// The four Accounting members mirror UnitPrice, Discount, Tax and TotalPrice one for one. The
    /// two sets can therefore differ for the same row.
    /// </summary>
    public decimal AccountingUnitPrice { get; set; }
    public decimal AccountingDiscount { get; set; }
    public decimal AccountingTax { get; set; }
    public decimal AccountingTotalPrice { get; set; }
}

/*
 * Declares a product entry held in a scale memory: the slot number, name, price and Vazni flag,
 * running totals and the linked product Guid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;
public interface IScale_PRD : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public short MemoryNumber { get; set; }
    public string MemoryName { get; set; }
    public decimal MemoryPrice { get; set; }
    public  bool Vazni { get; set; }
    public decimal TotalQT { get; set; }
    public decimal TotalPrice { get; set; }
    public Guid ProductGuid { get; set; }
}

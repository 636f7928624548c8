/*
 * Declares the record for one scale memory slot. It links a scale and a product by Guid and holds
 * the slot's number, name and price, plus running TotalQT and TotalPrice values.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;
public interface IScale_Memory : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasDescription
{
    public Guid ScaleGuid { get; set; }
    public int MyProperty { get; set; }
    public Guid ProductGuid { get; set; }
    public short MemoryNumber { get; set; }
    public string MemoryName { get; set; }
    public decimal MemoryPrice { get; set; }
    public DateTime Date { get; set; }
    public bool Taeed { get; set; }
    public bool Vazni { get; set; }
    public decimal TotalQT { get; set; }
    public decimal TotalPrice { get; set; }
}

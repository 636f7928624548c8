/*
 * Declares a history record for a scale memory slot. It holds the scale name and the product code,
 * barcode and name as text, not as a product Guid.
 */
using System;
namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_MemoryHistory : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public Guid ScaleGuid { get; set; }
    public string ScaleName { get; set; }
    public string ProductCode { get; set; }
    public string BarCode { get; set; }
    public string ProductName { get; set; }
    /// <summary>
    /// MemoryNumber is an int here, while IScale_Memory declares it as a short.
    /// </summary>
    public int MemoryNumber { get; set; }
    public DateTime Date { get; set; }
    public bool Vazni { get; set; }
    public decimal UnitPrice { get; set; }
}

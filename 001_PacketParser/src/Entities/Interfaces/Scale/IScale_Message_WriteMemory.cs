/*
 * Declares a message that carries product code, barcode, name, unit price and dates to write into
 * a numbered memory of one scale, with try counters.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_Message_WriteMemory : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public string Code { get; set; }
    public string Barcode { get; set; }
    public string Name { get; set; }
    public decimal UnitPrice { get; set; }
    public DateTime DateM { get; set; }
    public DateTime Expiredate { get; set; }
    public short ST { get; set; }
    public bool Vazni { get; set; }
    /// <summary>
    /// NextTry is a short here, while IScaleMessage_WriteMem declares it as a DateTime, so mapping
    /// between the two needs a conversion.
    /// </summary>
    public short NextTry { get; set; }
    public Guid ScaleGuid { get; set; }
    /// <summary>
    /// TryCount and MaxTryCount are plain values, and this interface does not compare them.
    /// </summary>
    public short TryCount { get; set; }
    public short MaxTryCount { get; set; }
    public string Parametr1 { get; set; }
    public string Parametr2 { get; set; }
    public string Parametr3 { get; set; }
    public string Parametr4 { get; set; }
    public int MemoryNumber { get; set; }
}

/*
 * Declares one sold row from a scale: port, factor and memory numbers, quantity, unit price and
 * row sum. It also carries Gregorian and text dates, computer name and a read flag.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;
public interface IScale_SellDetail : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public short PortNumber { get; set; }

    public Guid ScaleGuid { get; set; }

    public int FactorNumber { get; set; }

    public short MemoryNumber { get; set; }

    public decimal Quantity { get; set; }

    public decimal UnitPrice { get; set; }

    public bool Type_Weight { get; set; }

    public DateTime DateM { get; set; }

    public string DateSH_H { get; set; }

    public DateTime DateUpdate { get; set; }

    public string ComputerName { get; set; }

    public bool IsRead { get; set; }

    public short Ghorfe { get; set; }

    public decimal RowSum { get; set; }

    /// <summary>
    /// RInt1 through RDbl2 have no meaning defined by this interface, so what they hold is up to
    /// the code that fills them.
    /// </summary>
    public int RInt1 { get; set; }

    public int RInt2 { get; set; }

    public string RText1 { get; set; }

    public int RText2 { get; set; }

    public decimal RDbl1 { get; set; }

    public decimal RDbl2 { get; set; }

    public string IP { get; set; }

    public Guid SC_Guid { get; set; }
}

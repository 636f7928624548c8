/*
 * Contract for a line that belongs to a master record through MasterGuid. It names a source depot
 * (DptGuidSrc) and a destination depot (DptGuidDst) with a quantity, an optional unit, price,
 * serial, and V2Qt and V2Price values. Ordinal is a short, so lines are numbered up to 32767.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IDepEnteghalDet : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid MasterGuid { get; set; }
        Guid DptGuidSrc { get; set; }
        Guid DptGuidDst { get; set; }
        short Ordinal { get; set; }
        decimal Quantity { get; set; }
        Guid? VahedGuid { get; set; }
        string Description { get; set; }
        string Serial { get; set; }
        decimal Price { get; set; }
        decimal V2Qt { get; set; }
        decimal V2Price { get; set; }
    }
}

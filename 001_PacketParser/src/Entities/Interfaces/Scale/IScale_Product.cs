/*
 * Declares a catalog product with a name, code, barcode, price and IsWeight flag. GroupGuid and
 * VahedGuid link it to other records.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_Product : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasDescription
{
    public string Name { get; set; }
    public string Code { get; set; }
    public Guid GroupGuid { get; set; }
    public Guid VahedGuid { get; set; }
    public bool IsWeight { get; set; }
    public decimal Price { get; set; }
    public string Barcode { get; set; }
}

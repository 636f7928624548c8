/*
 * Declares a product as used on the scale side, keyed both by an int Id and by a Guid.
 */
using System;

namespace PacketParser.Scale.Entities.Interfaces;
public interface IScaleProduct
{
    public string Barcode { get; set; }
    /// <summary>
    /// CodeOnScale and IsValidEAN13Barcode have only getters. An EAN-13 code has 13 digits, the
    /// last of which is a check digit.
    /// </summary>
    public string CodeOnScale { get; }
    public string Description { get; set; }
    public short GroupId { get; set; }
    public Guid Guid { get; set; }
    public int Id { get; set; }
    public bool IsValidEAN13Barcode { get; }
    public bool IsWeight { get; set; }
    public string Name { get; set; }
    public decimal PriceOriginal { get; set; }
    public bool St { get; set; }
    public short VahedId { get; set; }
    string Code { get; set; }
}

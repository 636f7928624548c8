/*
 * Barcode price kinds, numbered implicitly: FactorPrice is 0, ComboPrice 1 and FixedPrice 2.
 */
namespace PacketParser.Entities;

public enum BarcodePriceType
{
        FactorPrice,
        ComboPrice,
        FixedPrice
}

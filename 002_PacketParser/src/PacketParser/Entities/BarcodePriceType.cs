/*
 * Which price a barcode carries; FactorPrice is 0 and so is the default.
 */
namespace PacketParser.Entities
{
    public enum BarcodePriceType
    {
        FactorPrice = 0,
        ComboPrice = 1,
        FixedPrice = 2
    }
}

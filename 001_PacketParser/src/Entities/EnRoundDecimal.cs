/*
 * Decimal rounding choice as short: none 0, round 1, ceiling 2, floor 3.
 */
namespace PacketParser.Entities
{
    public enum EnRoundDecimal:short
    {
        
        None = 0,
        Round = 1,
        Ceiling = 2,
        Floor = 3
    }
}

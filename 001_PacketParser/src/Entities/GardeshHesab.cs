/*
 * Short-backed values None 0, all 1, Between 2, Last 3, inDate 4.
 */
namespace PacketParser.Entities
{
    public enum GardeshHesab : short
    {
        None,
        all,
        Between,
        Last,
        inDate
    }
}

/*
 * Short-backed; only Bed is given a number, so bes, bihesa and All take 1, 2 and 3.
 */
namespace PacketParser.Entities
{
    public enum EnAccount : short
    {
        Bed = 00,
        bes,
        bihesa,
        All
    }
}

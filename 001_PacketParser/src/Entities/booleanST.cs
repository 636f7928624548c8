/*
 * A three-state flag stored as a short: FalseST is 0 even though it is declared second, and UnKnow
 * is 2.
 */
namespace PacketParser.Entities
{
    public enum booleanST : short
    {
        TrueST = 1,
        FalseST = 0,
        UnKnow = 2
    }
}

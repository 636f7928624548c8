/*
 * Short-backed codes where Havale, not POS, is 0 and so the default.
 */
namespace PacketParser.Entities
{
    //#EnHavaleType
    public enum ENHavaleType : short
    {
        POS = 1,
        Havale = 0,
        Online = 2
    }
}

/*
 * Int-backed levels Kol 0, Moein 1, Tafsil 2; unlike ENHesabLevel, Kol here is the default.
 */
namespace PacketParser.Entities
{
    //#EnHesabTypeLevel
    public enum ENHesabTypeLevel
    {
        Kol = 0,
        Moein = 1,
        Tafsil = 2
    }
}

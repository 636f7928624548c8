/*
 * Kardex access scope as short: None (0), Depot (1) or PrdGroup (2).
 */
namespace PacketParser.Entities
{
    public enum EnKardexAccessType:short
    {
        None = 0,
        Depot = 1,
        PrdGroup = 2,
    }
}

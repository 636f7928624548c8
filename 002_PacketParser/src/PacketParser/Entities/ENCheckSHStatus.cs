/*
 * Status codes run 101–104 with no zero member, so default values carry no name.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENCheckSHStatus
    {
        Pardakhtani = 101,
        vosolShode = 102,
        BargashtShode = 103,
        BatelShode = 104,
    }
}

/*
 * Int-backed log states 0 to 2 whose labels repeat the member names; None is the default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnCallingsLogSt
    {
        [PersianName("None")] None = 0,
        [PersianName("Pending")] Pending = 1,
        [PersianName("Close")] Close = 2
    }
}

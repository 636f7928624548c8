/*
 * NotDetect is 0 and the default; the other two members follow as 1 and 2.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnTerminalType:short
    {
        [PersianName("NotDetect")]
        NotDetect,
        [PersianName("S200")]
        S200,
        [PersianName("S300")]
        S300
    }
}

/*
 * Holds a single currency member, Rial, at 0, which is also the default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnCurreny : short
    {
        [PersianName("ریال")]
        Rial = 0,
      
    }
}

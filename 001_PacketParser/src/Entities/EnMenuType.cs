/*
 * Menu kinds Dynamic (1) and Static (2) as short; zero names neither.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnMenuType : short
    {
        
        [PersianName("Dynamic")]
        Dynamic = 1,

        [PersianName("Static")]
        Static = 2,
    }
}

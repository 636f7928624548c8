/*
 * Marks a menu entry as a Menu (0) or a Card (1), stored as short.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnMenuItemType : short
    {
        
        [PersianName("Menu")]
        Menu = 0,

        [PersianName("Card")]
        Card = 1,
    }
}

/*
 * Goods 0, services 1 and Room 2, with None set apart at 100, so the default is Product rather
 * than None.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnProductType : short
    {
        [PersianName("کالاها")]
        Product = 0,

        [PersianName("خدمات")]
        Service = 1,

        [PersianName("Room")]
        Room = 2,

        [PersianName("None")]
        None = 100,
    }
}

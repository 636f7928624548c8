/*
 * Codes 0 to 5 stored as short; member none (0) is the default, and Undefined (5) alone carries no
 * PersianName label.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnCode
    public enum ENCode : short
    {
        [PersianName("-")] none = 0,
        [PersianName("ساده")] ForoshgahiSade = 1,
        [PersianName("متوسط")] ForoshgahiMotavaset = 2,
        [PersianName("پیشرفته")] ForoshgahiPishrafteh = 3,
        [PersianName("جامع")] Jame = 4,
        Undefined = 5
    }
}

/*
 * Check states run from Mojod = 1 to vosolshode = 7, each with a Persian label; no member is 0, so
 * default(ENUMCheck) has no name.
 */
using PersianNameAttribute;


namespace PacketParser.Entities
{
    public enum  ENUMCheck
    {
        
        [PersianName("موجود")]
        Mojod = 1,
        [PersianName("برگشتی")]
        bargashti = 2,
        [PersianName("خرج شده")]
        kharjshode = 3,
        [PersianName("واگذار شده")]
        vagozarshode = 4,
        [PersianName("نقد شده")]
        naghdshode = 5,
        [PersianName("باطل شده")]
        batelshode = 6,
        [PersianName("وصول شده")]
        vosolshode = 7,
        
        
    }
}

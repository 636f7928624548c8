/*
 * Int-backed check states 1 to 9 plus None at 100, each with a PersianName label. No member is 0,
 * so a default ENUMCheck matches none of them, and None must be set explicitly.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnUMCheck
    public enum ENUMCheck
    {
        [PersianName("موجود")] Mojod = 1,
        [PersianName("برگشتی")] Bargashti = 2,
        [PersianName("خرج شده")] KharjShode = 3,
        [PersianName("واگذار شده")] VagozarShode = 4,
        [PersianName("نقد شده")] NaghdShode = 5,
        [PersianName("باطل شده")] BatelShode = 6,
        [PersianName("وصول شده")] VosolShode = 7,
        [PersianName("انتظامی موجود")] Entezami_Mojod = 8,
        [PersianName("انتظامی عودت شده")] Entezami_Odat = 9,
        [PersianName("None")] None = 100
    }
}

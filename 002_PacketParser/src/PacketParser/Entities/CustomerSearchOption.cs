/*
 * Chooses which customer fields a search matches, and each choice carries a Persian label for
 * display.
 */
namespace PacketParser.Entities
{
    public enum CustomerSearchOption
    {
        [PersianNameAttribute.PersianName("تمامی موارد")]
        All = 0,
        [PersianNameAttribute.PersianName("کد")]
        JustCode = 1,
        [PersianNameAttribute.PersianName("نام خانوادگي")]
        JustFamily = 2,
        [PersianNameAttribute.PersianName("تلفن")]
        JustTell = 3,
        [PersianNameAttribute.PersianName("همراه")]
        JustMob = 4,
        [PersianNameAttribute.PersianName("آدرس")]
        JustAddress = 5,
        /// <summary>
        /// Matches code, name and family name together, as its label reads.
        /// </summary>
        [PersianNameAttribute.PersianName("کد-نام-نام خانوادگی")]
        CodeNameFamily = 6

    }
}

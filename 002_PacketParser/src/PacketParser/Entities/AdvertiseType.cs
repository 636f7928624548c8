/*
 * Lists advertising channels as short values, each tagged with a Persian label for display.
 */
namespace PacketParser.Entities
{
    public enum AdvertiseType : short
    {
        [PersianNameAttribute.PersianName("دیوار")]
        Divar = 0,
        [PersianNameAttribute.PersianName("شیپور")]
        Sheypoor = 1,
        [PersianNameAttribute.PersianName("نیازکده")]
        NiazKade = 2,
        [PersianNameAttribute.PersianName("چت دیوار")]
        DivarChat = 3,
        [PersianNameAttribute.PersianName("نیازمندیها")]
        NiazmandyHa = 4,
        /// <summary>
        /// All sits at 100, apart from the channels at 0 to 4, which leaves 5 to 99 unused.
        /// </summary>
        [PersianNameAttribute.PersianName("همه")]
        All = 100
    }

}

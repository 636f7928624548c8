
/*
 * Levels counted from None = 0, so Level1 to Level5 take 1 to 5, each with a display name.
 */
namespace PacketParser.Entities
{
    public enum TypeSefareshgir : short
    {
        [PersianName("-")]
        None = 0,

        [PersianName("سطح1")]
        Level1,
        [PersianName("سطح2")]
        Level2,
        [PersianName("سطح3")]
        Level3,
        [PersianName("سطح4")]
        Level4,
        [PersianName("سطح5")]
        Level5
    }
}

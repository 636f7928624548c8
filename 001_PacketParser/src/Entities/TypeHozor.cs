
/*
 * Level1 to Level5 follow None = 0 implicitly. Undefined is fixed at 6, right after Level5, and it
 * has no PersianName attribute.
 */
namespace PacketParser.Entities
{
    public enum TypeHozor : short
    {
        [PersianName("-")]
        None = 0,

        [PersianName("سطح یک")]
        Level1,
        [PersianName("سطح دو")]
        Level2,
        [PersianName("سطح سه")]
        Level3,
        [PersianName("سطح چهار")]
        Level4,
        [PersianName("سطح پنج")]
        Level5,
        Undefined = 6
    }
}

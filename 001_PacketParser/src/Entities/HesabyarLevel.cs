/*
 * Short-backed level choice: Level1 is 0 and the default, Level2 is 1.
 */
namespace PacketParser.Entities
{
    public enum HesabyarLevel : short
    {
        [PersianNameAttribute.PersianName("سطح یک")]
        Level1,
        [PersianNameAttribute.PersianName("سطح دو")]
        Level2
    }
}

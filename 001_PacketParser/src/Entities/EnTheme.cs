/*
 * Short-backed theme choice: Dark is 0 and so the default, Light is 1.
 */
namespace PacketParser.Entities
{
    public enum EnTheme : short
    {
        [PersianNameAttribute.PersianName("Dark")]
        Dark,
        [PersianNameAttribute.PersianName("Light")]
        Light
    }
}

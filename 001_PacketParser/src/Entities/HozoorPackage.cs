/*
 * Short-backed package choice: General is 0 and the default, Bashgahi is 1.
 */
namespace PacketParser.Entities
{
    public enum HozoorPackage : short
    {
        [PersianNameAttribute.PersianName("عمومی")]
        General,
        [PersianNameAttribute.PersianName("باشگاهی")]
        Bashgahi
    }
}

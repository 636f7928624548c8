/*
 * Printer link choices, Bluetooth at 0 and Wi-Fi at 1, with Persian labels.
 */
namespace PacketParser.Entities
{
    public enum ConnectoinType
    {
        [PersianNameAttribute.PersianName("بلوتوث")]
        Bluetooth = 0,
        [PersianNameAttribute.PersianName("وای فای")]
        Wifi = 1,
    }
}

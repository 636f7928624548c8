/*
 * Bluetooth or Wifi as int values. This is a separate type from ConnectionType.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

    public enum ConnectoinType
    {

        [PersianName("بلوتوث")]
        Bluetooth = 0,
        [PersianName("وای فای")]
        Wifi = 1,
    }

/*
 * Delivery results stored as a short, with values 40 to 49 declared out of order. The values 45,
 * 46 and 48 are unused.
 */
namespace PacketParser.Entities;

public enum DeliveryStatus : short
        {
            Unknow = 42,
            Failed = 40,
            Success = 41,
            Mokhaberat = 43,
            Blacklist = 44,
            Cancel = 49,
            Waiting = 47
        }

/*
 * Int-backed cache areas numbered 0 to 6 without gaps; Global is 0 and the default.
 */
namespace PacketParser.Entities
{
    //#EnCacheConfig
    public enum EnCacheConfig
    {
        Global = 0,
        Accounting = 1,
        Advertise = 2,
        Attendance = 3,
        Sms = 4,
        Scale = 5,
        Department = 6
    }
}

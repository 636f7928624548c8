/*
 * None is 0, then IN_VEHICLE through STILL take 1–6 by declaration position.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public  enum EnGpsActivity:short
    {
        None,
        IN_VEHICLE,
        ON_FOOT,
        RUNNING,
        WALKING,
        ON_BICYCLE,
        STILL
    }
}

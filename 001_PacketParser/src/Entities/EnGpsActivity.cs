/*
 * Movement categories as short values 0 to 6, with None at zero and IN_VEHICLE through STILL at 1
 * to 6.
 */
namespace PacketParser.Entities
{
    public enum EnGpsActivity:short
    {
        None= 0 ,
        IN_VEHICLE =1,
        ON_FOOT = 2  ,
        RUNNING  = 3 ,
        WALKING  = 4 ,
        ON_BICYCLE = 5,
        STILL = 6    ,
    }
}

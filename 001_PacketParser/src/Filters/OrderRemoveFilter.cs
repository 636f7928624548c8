/*
 * Four independent boolean switches, each false unless set.
 */
namespace PacketParser.Filters
{
    public class OrderRemoveFilter
    {
        public bool IsDeleteReception { get; set; }
        public bool IsDeletePardakht { get; set; }
        public bool IsDeleteAghsat { get; set; }
        public bool IsDeleteTolid { get; set; }


    }

}

/*
 * Request data naming a department, a hash identifier and a start and end date.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.SiteManagementApiModel
{
    public class WebLogPacketSumModel
    {
        public short DepId { get; set; }
        public long HashId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}

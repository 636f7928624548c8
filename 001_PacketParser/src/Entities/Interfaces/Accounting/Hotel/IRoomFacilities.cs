/*
 * Link pair joining a FacilitiesGuid to a RoomGuid, with no base interfaces.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Hotel
{
    public interface IRoomFacilities
    {
        Guid FacilitiesGuid { get; set; }
        Guid RoomGuid { get; set; }
    }
}

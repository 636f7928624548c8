/*
 * Criteria for rooms: Status starts true and Type starts unset.
 */
namespace PacketParser.Filters.Hotel
{
    using System;
    using PacketParser.Entities;

    public class RoomFilter
    {
        public bool? Status { get; set; } = true;
        public EnRoomType? Type { get; set; }
    }
}

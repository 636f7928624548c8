/*
 * Pairs an EnRoomType with the count of rooms of that type.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.BusinessLayer.Models.Hotel
{
    public class RoomTypeModel
    {
        public EnRoomType Type { get; set; }
        public int Count { get; set; }
    }

}

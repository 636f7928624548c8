/*
 * Contract for a room with a Number, EnRoomType Type, BedCount, a required MasterGuid, and
 * PricePerNight and ExtraPrice amounts.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Hotel
{
    public interface IRoom : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        int Number { get; set; }
        EnRoomType Type {get;set;} 
        int BedCount { get; set; }
        Guid MasterGuid { get; set; }
        decimal PricePerNight { get; set; }
        decimal ExtraPrice { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace PacketParser.Entities.Interfaces.Accounting.Hotel
{
    /// <summary>
    /// One room stay of a hotel receipt. Members as implemented by WebReceiptDetail.
    /// </summary>
    public interface IReceiptDetail : IReciptDetal
    {
        Guid RoomGuid { get; set; }
        List<WebProductCompact> ServiceList { get; set; }
    }
}

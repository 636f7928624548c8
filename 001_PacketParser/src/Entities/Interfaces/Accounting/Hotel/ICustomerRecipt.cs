/*
 * Link pair joining a CustomerGuid to a ReciptGuid, with no base interfaces.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Hotel
{
    public interface ICustomerRecipt
    {
        Guid CustomerGuid { get; set; }
        Guid ReciptGuid { get; set; }
    }
}

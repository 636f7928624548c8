/*
 * Links a row to its document through SanadGuid and SanadType, carrying a price and a sum.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface ITableRelationShip : IHasJustGuid
    {
        decimal Price { get; set; }
        decimal Sum { get; set; }
        Guid SanadGuid { get; set; }
        Document SanadType { get; set; }
    }
}

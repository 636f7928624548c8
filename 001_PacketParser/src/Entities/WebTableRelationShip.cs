/*
 * Links a price and sum to a record identified by SanadGuid and SanadType, implementing
 * ITableRelationShip.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebTableRelationShip : ITableRelationShip
    {
        public Guid Guid { get; set; }
        public decimal Price { get; set; }
        public decimal Sum { get; set; }
        public Guid SanadGuid { get; set; }
        public Document SanadType { get; set; }
    }
}

/*
 * Maps an external int Id of a WooEntityType to a local Guid for one DepId, with a Crc value and
 * MetaData text.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IWooMapping
    {
        int DepId { get; set; }
        WooEntityType WooEntityType { get; set; }
        int Id { get; set; }
        Guid Guid { get; set; }
        long Crc { get; set; }
        string MetaData { get; set; }
    }
}

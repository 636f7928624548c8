/*
 * Holds a mapping record. WooMapping carries the Id plus the Crc and CrcProcessFields values, and
 * WebWooMapping adds DepId, an entity type, a Guid and metadata text to meet IWooMapping.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WooMapping
    {
        public int Id { get; set; }

        public long Crc { get; set; }

        public long CrcProcessFields { get; set; }
    }

    public class WebWooMapping : WooMapping, IWooMapping
    {
        public int DepId { get; set; }

        public WooEntityType WooEntityType { get; set; }

        public Guid Guid { get; set; }

        public string MetaData { get; set; }
    }
}

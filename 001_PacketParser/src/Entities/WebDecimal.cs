/*
 * Carries one IDecimal record: an identity Guid, a name, a country, descriptive text, an active
 * flag, and the last known price with its update time and a modification stamp.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
namespace PacketParser.Entities
{
    public class WebDecimal : IDecimal
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }

        public string Country { get; set; }

        public string Description { get; set; }

        public bool Status { get; set; }

        public string Abstract { get; set; }

        public DateTime LastUpdate { get; set; }

        public decimal LastPrice { get; set; }

        public short IconIndex { get; set; }

        public DateTime Modified { get; set; }
    }
}

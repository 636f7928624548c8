/*
 * Records one dated price entry, linked through DecimalGuid, with its own Guid, a modification
 * stamp and an active flag.
 */
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
namespace PacketParser.Entities
{
    public class WebDecimalUpdates : IDecimalUpdates
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid DecimalGuid { get; set; }

        public DateTime DateM { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// The initializer sets Status to true; the DefaultValue attribute only describes that
        /// default to serializers and does not set it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}

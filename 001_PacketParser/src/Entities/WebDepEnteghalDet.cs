/*
 * Describes one line of a transfer document, as held in WebDepEnteghal.Items. It carries source
 * and destination Guids, a product Guid, an ordinal, a quantity and price with a second
 * quantity/price pair, an optional VahedGuid, a serial and text. Status starts true unless it is
 * assigned otherwise.
 */
using System;
using System.ComponentModel;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.Interfaces;
namespace PacketParser.Entities
{
    public class WebDepEnteghalDet : IDepEnteghalDet
    {
        public Guid Guid { get; set; }

        public Guid MasterGuid { get; set; }

        public Guid DptGuidSrc { get; set; }

        public Guid DptGuidDst { get; set; }

        public short Ordinal { get; set; }

        public Guid PrdGuid { get; set; }

        public decimal Quantity { get; set; }

        public Guid? VahedGuid { get; set; }

        public string Description { get; set; }

        public string Serial { get; set; }

        public decimal Price { get; set; }

        public decimal V2Qt { get; set; }

        public decimal V2Price { get; set; }

        public DateTime Modified { get; set; }

        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}

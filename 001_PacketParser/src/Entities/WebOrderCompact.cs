/*
 * Compact order summary carrying header data, sums, discount, related names, delivery state and
 * source as plain properties.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebOrderCompact : Serializable<WebOrderCompact>, INpDisposable
    {
        //************************
        // order factor properties
        public Guid Guid { get; set; }
        public DateTime DateM { get; set; }
        public DateTime DateInsert { get; set; }
        public string Description { get; set; }
        public decimal SumService { get; set; }
        public decimal SumKala { get; set; }
        public decimal Discount { get; set; }
        public Guid TafsilGuid { get; set; }
        public string TafsilName { get; set; }
        public string UserAccName { get; set; }
        public string Visitor1Name { get; set; }
        public string Vistor2Name { get; set; }
        /// <summary>
        /// Nullable, like DeliveryStatus below, so null means not set rather than a default date or
        /// false.
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        public string ShortDeliveryMessage { get; set; }
        public ENSource Source { get; set; }
        public bool? DeliveryStatus { get; set; }
        /// <summary>
        /// Stored alongside SumKala, SumService and Discount and not computed from them here.
        /// </summary>
        public decimal TotalSum { get; set; }
        public Document FactorType { get; set; }
    }
}

/*
 * Archive record tied to a document by AsGuid and AsType, holding raw bytes, a price, a
 * description and delivery fields.
 */
using PacketParser.Entities.Interfaces.Accounting.Sanad;
using System;

namespace PacketParser.Entities
{
    public class WebSanadArchives : ISanadArchives
    {
        public Guid Guid { get; set; }
        public Guid AsGuid { get; set; }
        public Document AsType { get; set; }
        /// <summary>
        /// An array is held by reference, so setting Data does not copy the bytes.
        /// </summary>
        public byte[] Data { get; set; }
        public decimal Price { get; set; }
        public string Description { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        /// <summary>
        /// Null until a delivery time is set.
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced {get;set;}
    }
}

/*
 * Plain data carrier for an area, implementing IVisitorArea. It holds a name, level, codes and an
 * optional parent Guid, alongside the Modified, Status and delivery fields that WebVisit also has.
 * It has no initializers or behavior, so every property keeps its type default until the caller
 * sets it.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebVisitorArea : IVisitorArea
    {
        public string ContextGuid { get; set; }

        public short Level { get; set; }

        public string Name { get; set; }

        public Guid? ParentGuid { get; set; }

        public string Description { get; set; }

        public long Code { get; set; }

        public long FullCode { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; }

        public Guid Guid { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }
    }
}

/*
 * Delivery-tracking fields for synced entities: server status, an optional delivery date, a
 * delivery id, long and short messages, and the referenced host.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IDeliverableEntity 
    {
        ServerStatusForClient ServerStatus { get; set; }
        DateTime? DeliveryDate { get; set; }
        int DeliveryId { get; set; }
        string DeliveryMessage { get; set; }
        string DeliveryShortMessage { get; set; }
        string HostRefrenced { get; set; }
    }
}

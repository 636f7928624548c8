/*
 * Delivery record contract linked to an EntityPart through Part. DeliveryDate is nullable, so a
 * record may have no date. DateSh has no setter, so the implementer supplies it.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface IDelivery : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string DateSh { get; }
        DateTime? DeliveryDate { get; set; }
        int DeliveryId { get; set; }
        bool DeliveryStatus { get; set; }
        string Message { get; set; }
        string ShortMessage { get; set; }
        EntityPart Part { get; set; }
    }
}

/*
 * Product serial with a GarrantyCode, nullable StartDate and EndDate, and its ProductGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdSerial : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Serial { get; set; }
        string GarrantyCode { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        Guid ProductGuid { get; set; }
    }
}

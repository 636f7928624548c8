/*
 * Call record with caller and dialed numbers, a ring count, nullable pick-up and hang-up times
 * next to a required DateM, direction and completion flags, a Status and optional TicketGuid,
 * CoGuid and ExGuid links.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Crm
{
    public interface ICallingLog : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid? TicketGuid { get; set; }
        string CallerIdNumber { get; set; }
        Int16 Rings { get; set; }
        string DialedNumber { get; set; }
        DateTime? PickUpDateM { get; set; }
        DateTime? HangUpDateM { get; set; }
        DateTime DateM { get; set; }
        Guid? CoGuid { get; set; }
        Guid? ExGuid { get; set; }
        EnumNotification Status { get; set; }
        bool IsIncoming { get; set; }
        bool IsCompleteCall { get; set; }
        string Description { get; set; }
        int Version { get; set; }
        /// <summary>
        /// CalcedNumber has only a getter, so implementations supply it and callers can't set it
        /// through this interface.
        /// </summary>
        long CalcedNumber { get; }
    }
}

/*
 * Declares a ticket header with title, date, description, PartGuid, status, second-side fields and
 * LastConversation. SourceType and DestinationType share TicketTargetEnum, so both ends are typed
 * the same way.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;

    public interface ITicket : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        TicketTargetEnum SourceType { get; set; }
        string Source { get; set; }
        string Title { get; set; }
        DateTime DateM { get; set; }
        string Desc { get; set; }
        Guid PartGuid { get; set; }
        TicketTargetEnum DestinationType { get; set; }
        string Destination { get; set; }
        TicketStatusEnum TicketStatus { get; set; }
        string SecondSide { get; set; }
        string DescSecondSide { get; set; }
        string LastConversation { get; set; }
    }
}

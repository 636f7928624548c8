/*
 * Declares a ticket detail row keyed to MasterGuid, with source and destination typed by
 * TicketTargetEnum, text, date and an optional NextDateM. NextDateSh is get-only.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface ITicketDet : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid MasterGuid { get; set; }
        TicketTargetEnum SourceType { get; set; }
        string Source { get; set; }
        string SourceName { get; set; }
        DateTime DateM { get; set; }
        string Desc { get; set; }
        DateTime? NextDateM { get; set; }
        string NextDateSh { get; }
        TicketTargetEnum DestinationType { get; set; }
        string Destination { get; set; }
    }
}

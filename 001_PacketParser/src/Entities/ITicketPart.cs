/*
 * Declares a named part with a ParentGuid link, description and a short Index.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface ITicketPart : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {

        string Name { get; set; }

        Guid ParentGuid { get; set; }

        string Desc { get; set; }

        short Index { get; set; }
    }
}

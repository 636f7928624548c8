/*
 * Query entry with a nullable Id, a RefrencedId, an Order value and a date.
 */
using System;

namespace PacketParser.Entities.Interfaces.Global
{
    public interface IStimulQuery : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        int? Id { get; set; }
        int RefrencedId { get; set; }
        int Order { get; set; }
        DateTime Date { get; set; }
    }
}

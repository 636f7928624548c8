/*
 * Declares a visit with scheduled, start and creation dates, a description, an int VisitNo and a
 * completion flag.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public interface IVisit : IHasGuid,IHasModified,IHasStatus,IHasJustGuid
    {
        DateTime ScheduledDate { get; set; }
        DateTime StartDate { get; set; }
        DateTime CreationdDate { get; set; }
        string Description { get; set; }
        int  VisitNo { get; set; }
        bool VisitIsCompleted { get; set; }
    }
}

/*
 * Contract marking one detail line of an entity as checked for a report type, with IsDebit telling
 * which side the line belongs to.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICheckedSave : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid EntityGuid { get; set; }
        Guid DetailGuid { get; set; }
        bool IsDebit { get; set; }
        checkedTablReportType ReportType { get; set; }
        DateTime DateM { get; set; }
    }
}

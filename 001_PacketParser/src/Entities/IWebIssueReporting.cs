/*
 * Declares an issue report with its own GUID property and no inherited interfaces, plus source,
 * version string, dates, title, text, cashier, level and status.
 */
namespace PacketParser.Entities
{
    using System;
    public interface IWebIssueReporting
    {
        Guid GUID { get; set; }
        ENSource Source { get; set; }
        string Version { get; set; }
        DateTime InsertDate { get; set; }
        string Title { get; set; }
        string Discription { get; set; }
        Guid CashierGuid { get; set; }
        EnIssueReportingLevel Level { get; set; }
        EnIssueReportingStatus Status { get; set; }
        string CashierName { get; set; } 
    }
}

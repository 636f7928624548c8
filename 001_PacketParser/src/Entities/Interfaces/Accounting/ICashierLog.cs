/*
 * Contract for a log entry of an ENAction on a document, given by SanadGuid and its Document type,
 * by a cashier. It stores the old and new Ser text, the WebEntityLog kind and the EnSystem that
 * wrote the entry.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICashierLog : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid SanadGuid { get; set; }
        Document SanadType { get; set; }
        string Title { get; set; }
        DateTime DateM { get; set; }
        Guid CashierGuid { get; set; }
        string Ser_OLD { get; set; }
        string Ser_New { get; set; }
        ENAction Action { get; set; }
        WebEntityLog LogType { get; set; }
        EnSystem System { get; set; }
    }
}

/*
 * Holds filter values for cashier log queries: nullable Guid, date pair and document type fields,
 * with Description defaulting to empty.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Filters
{
    public class CashierLogFilter
    {
        public Guid? SanadGuid { get; set; }
        public string Description { get; set; } = "";
        public Guid? CashierGuid { get; set; }
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public Document? SanadType { get; set; }
    }
}

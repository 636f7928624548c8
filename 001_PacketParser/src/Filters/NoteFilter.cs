/*
 * Holds note search criteria: text defaulting to empty, a nullable date pair, cashier, priority,
 * status and a list of group Guids.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.Filters
{
    public class NoteFilter
    {
        public string Search { get; set; } = "";
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public Guid? CashierGuid { get; set; }
        public NotePirority? Pirority { get; set; }
        public NoteStatus? Status { get; set; }
        public List<Guid> GroupGuids { get; set; }
    }
}

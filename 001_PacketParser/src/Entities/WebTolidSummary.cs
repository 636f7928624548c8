/*
 * A plain data record for a summary that implements ITolidSummary: an Id2 number, a description, a
 * cashier Guid, DateM and Modified dates, a status flag and its own Guid.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Tolid.Summary;
using System;

namespace PacketParser.Entities
{
    public class WebTolidSummary : ITolidSummary
    {
        public int Id2 { get; set; }

        public string Description { get; set; }

        public Guid CashierGuid { get; set; }

        public DateTime DateM { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; }

        public Guid Guid { get; set; }
    }
}

/*
 * Criteria for a cheque search: a number text starting empty, an optional cheque Guid and status,
 * two nullable date ranges and a three-state IsSayadiRegistered flag.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.Filters
{
    public class PardakhtChequeFilter
    {
        public string Number { get; set; } = "";
        public Guid? ChequeGuid { get; set; }
        public ENCheckSHStatus? Status { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public DateTime? MasterDateFrom { get; set; }
        public DateTime? MasterDateTo { get; set; }
        public bool? IsSayadiRegistered { get; set; }
    }

}

/*
 * Criteria for a cheque search by number, party, status and two nullable date ranges.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.Filters
{
    public class ReceptionChequeFilter
    {
        public string Number { get; set; } = "";
        public Guid? TafsilGuid { get; set; }
        public ENUMCheck? Status { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        /// <summary>
        /// PoshtNomre is a plain long, so it reads 0 when unset, unlike the nullable members around
        /// it.
        /// </summary>
        public long PoshtNomre { get; set; }
        public Guid? MasterGuid { get; set; }
        public DateTime? MasterDateFrom { get; set; }
        public DateTime? MasterDateTo { get; set; }
        public Guid? DebitTafsilGuid { get; set; }
        public bool? IsSayadiRegistered { get; set; }
    }

}

/*
 * Criteria for a Sanad search. Number, amount, debit, credit and code bounds are plain values that
 * read 0 when unset. Party Guids, dates and the two enum options are nullable, and text members
 * start empty.
 */
namespace PacketParser.Filters
{
    using System;
    using System.Collections.Generic;
    using Entities;


    public class SanadFilter
    {
        /// <summary>
        /// Status is a plain bool starting true, so this filter can't express an unset status.
        /// </summary>
        public bool Status { get; set; } = true;
        public long NumberFrom { get; set; }
        public long NumberTo { get; set; }
        /// <summary>
        /// NumberList holds ints, while NumberFrom and NumberTo are longs.
        /// </summary>
        public List<int>? NumberList { get; set; }
        public decimal SumFrom { get; set; }
        public decimal SumTo { get; set; }
        public decimal DebitFrom { get; set; }
        public decimal DebitTo { get; set; }
        public decimal CreditFrom { get; set; }
        public decimal CreditTo { get; set; }
        public Guid? CashierGuid { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid? MoeinGuid { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public string Description { get; set; } = "";
        public string RowDescription { get; set; } = "";
        public SanadSt? SanadStatus { get; set; }
        public long TafsilCodeFrom { get; set; }
        public long TafsilCodeTo { get; set; }
        public long MoeinCodeFrom { get; set; }
        public long MoeinCodeTo { get; set; }
        public bool IsSelective { get; set; }
        public Document? SanadType { get; set; }

    }
}

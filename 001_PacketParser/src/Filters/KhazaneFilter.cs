/*
 * Criteria for a search over Khazane records, combining amount and Id2 ranges, dates, party and
 * flag options. Amount and Id2 bounds are plain values that default to 0, while dates, Guids and
 * flags are nullable and start unset.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace PacketParser.Filters
{
    public class KhazaneFilter
    {
        public DependencyType? Type { get; set; }
        public decimal SumFrom { get; set; }
        public decimal SumTo { get; set; }
        public int Id2From { get; set; }
        public int Id2To { get; set; }
        /// <summary>
        /// Id2 is a separate list of values next to the Id2From/Id2To range, and it starts null.
        /// </summary>
        public List<int>? Id2 { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public Guid? CashierGuid { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid? CustomerGroupGuid { get; set; }
        public bool? Isdelivered { get; set; }
        public bool? IsSent { get; set; }
        public bool? IsTemp { get; set; }
        public string? CustomerFullName { get; set; }
        /// <summary>
        /// Description is declared nullable yet starts as an empty string, so it is null only if a
        /// caller sets it so.
        /// </summary>
        public string? Description { get; set; } = "";
        public List<ENSource>? Sources { get; set; }
        /// <summary>
        /// IsDelivered is a distinct property from Isdelivered above; setting one leaves the other
        /// untouched.
        /// </summary>
        public bool? IsDelivered { get; set; }
        public bool? Status { get; set; }
        public string HostRefrences { get; set; } = "";
        public HesabType? HesabType { get; set; }
        public Guid? ChequeMGuid { get; set; }
        public bool? HasSumNaghd { get; set; }

    }
}

/*
 * Holds the criteria for an order search in one settable object. Every range comes as a From/To
 * pair of nullable values, so each bound stays null until assigned and can be told apart from
 * zero. Text members start as empty strings, and the two lists start null.
 */
namespace PacketParser.Filters
{
    using System;
    using Entities;
    using System.Collections.Generic;

    public class OrderFilter
    {
        /// <summary>
        /// FactorType is the one non-nullable enum here, so it always holds a value: the enum's
        /// default when never assigned.
        /// </summary>
        public Document FactorType { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid? MoeinGuid { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public bool? IsSent { get; set; }
        public decimal? SumFrom { get; set; }
        public decimal? SumTo { get; set; }
        public decimal? DiscountFrom { get; set; }
        public decimal? DiscountTo { get; set; }
        public decimal? FareFrom { get; set; }
        public decimal? FareTo { get; set; }
        public decimal? VisitorPriceFrom { get; set; }
        public decimal? VisitorPriceTo { get; set; }
        public string Description { get; set; } = "";
        public decimal? TaxFrom { get; set; }
        public decimal? TaxTo { get; set; }
        public bool? IsTemp { get; set; }
        public bool? Status { get; set; }
        public string Search { get; set; } = "";
        public string Numbers { get; set; } = "";
        public bool? IsLast30 { get; set; }
        public Guid? VisitorTafsilGuid { get; set; }
        public Guid? CashierGuid { get; set; }
        public decimal? Id2From { get; set; }
        public decimal? Id2To { get; set; }
        public string HostRefrences { get; set; } = "";
        public Guid? CustomerGroupGuid { get; set; }
        /// <summary>
        /// Both lists start null rather than empty, so check for null before enumerating them.
        /// </summary>
        public List<ENSource>? Sources { get; set; }
        public List<Guid>? SelectedOrdersGuid { get; set; }
        public ServerStatusForClient? ServerStatus { get; set; }
        public EnTaxResult? TaxResult { get; set; }

    }
}

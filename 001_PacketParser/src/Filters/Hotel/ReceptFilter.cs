/*
 * Criteria for a reception search. The price bounds are plain decimals that read 0 when unset; the
 * rest are nullable.
 */
namespace PacketParser.Filters.Hotel
{
    using System;

    public class ReceptFilter
    {
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public Guid? CustomerGuid { get; set; }
        public decimal TotalPriceFrom { get; set; }
        public decimal TotalPriceTo { get; set; }
    }
}

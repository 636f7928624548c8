/*
 * Holds criteria for summed Kardex queries: product group Guids, a nullable date pair, two flags,
 * nullable statuses and an empty-by-default search string.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Filters
{
    public class KardexSumFilter
    {
        public List<Guid> ProductGroupGuids { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public bool HasGardeshManfi { get; set; }
        public bool HasOrderPoint { get; set; }
        public string SearchString { get; set; } = "";
        public bool? ProductStatus { get; set; }
        public bool? DepotStatus { get; set; }
    }

}

/*
 * Holds Kardex query criteria. Nullable Guid fields select moein, tafsil, product, depot, product
 * group or user, and there are paired dates and unit prices. Description and Serial default to
 * empty strings rather than null.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Filters
{
    public class KardexFilter
    {
        public Guid? MoeinGuid { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid? PrdGuid { get; set; }
        public Guid? DepotGuid { get; set; }
        public Document? FactorType { get; set; }
        public Guid? PrdGroupGuid { get; set; }
        public Guid? UserGuid { get; set; }
        public DateTime? Date1 { get; set; }
        public DateTime? Date2 { get; set; }
        public decimal? UnitPrice1 { get; set; }
        public decimal? UnitPrice2 { get; set; }
        public short? CountForDisplay { get; set; }
        public string Description { get; set; } = "";
        public string Serial { get; set; } = "";
    }
}

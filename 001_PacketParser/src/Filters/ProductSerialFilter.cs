/*
 * Criteria for product serial lookups, mixing nullable options with plain values that always carry
 * a default.
 */
namespace PacketParser.Filters
{
    using System;
    using System.Collections.Generic;
    using Entities.Interfaces.Accounting;
    using Entities;

    public class ProductSerialFilter
    {
        public bool AddNewSerialOnSell { get; set; }
        /// <summary>
        /// ProductGuid and DetailGuid can't be null; when unset they read Guid.Empty, and Count
        /// reads 0.
        /// </summary>
        public Guid ProductGuid { get; set; } = Guid.Empty;
        public string Serial { get; set; } = "";
        public Guid? DepotGuid { get; set; }
        public List<IPrdSerial>? CurrentSerial { get; set; }
        public Guid DetailGuid { get; set; } = Guid.Empty;
        public int Count { get; set; }
        public bool? Status { get; set; }
        public Document AsType { get; set; }
        public bool? IsMojod { get; set; }
    }
}

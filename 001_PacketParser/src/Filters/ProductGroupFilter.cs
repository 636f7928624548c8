/*
 * Product group filter options; LoadJustParents, LoadParentWithGuidEmpty, JustParents and Status
 * default to true, Type is optional and FillFullGroupName defaults to false.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Filters
{
    public class ProductGroupFilter
    {
        public EnSystem System { get; set; }
        public EnProductType? Type { get; set; }
        public bool LoadJustParents { get; set; } = true;
        public bool FillFullGroupName { get; set; }
        public bool? Status { get; set; } = true;
        public bool LoadParentWithGuidEmpty { get; set; } = true;
        public bool JustParents { get; set; } = true;
    }
}

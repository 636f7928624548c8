/*
 * Criteria for a Tafsil search by account type, related Moein, group, code range, and name or code
 * text with a chosen SearchLocation.
 */
namespace PacketParser.Filters
{
    using Entities;
    using System;
    using System.Collections.Generic;

    public class TafsilFilter
    {
        public HesabType? HesabType { get; set; }
        public Guid? RelatedMoeinGuid { get; set; }
        /// <summary>
        /// Status starts true, not null.
        /// </summary>
        public bool? Status { get; set; } = true;
        public SearchLocation? NameSearchLocation { get; set; }
        public string NameSearchString { get; set; } = "";
        public string CodeSearchString { get; set; } = "";
        public SearchLocation? CodeSearchLocation { get; set; }

        /// <summary>
        /// TafsilGroupGuids takes any sequence, including a lazily evaluated query, alongside the
        /// single TafsilGroupGuid.
        /// </summary>
        public IEnumerable<Guid>? TafsilGroupGuids { get; set; }
        public Guid? TafsilGroupGuid { get; set; }
        public long? StartCode { get; set; }
        public long? EndCode { get; set; }
        public List<Guid>? MoeinGuidList { get; set; }
    }
}

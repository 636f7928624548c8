/*
 * Criteria for an AghsatSh search by party, group, status, date range, payment Guid and search
 * text; the search text starts empty rather than null.
 */
namespace PacketParser.Filters.Khazane
{
    using Entities;
    using System;

    public class AghsatShFilter
    {

        public Guid? TafsilGuid { get; set; }
        public Guid? GroupGuid { get; set; }
        public EnAghsatShStatus? Status { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public string SearchString { get; set; } = "";
        public Guid? PardakhtGuid { get; set; }
    }
}

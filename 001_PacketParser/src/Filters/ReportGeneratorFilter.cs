/*
 * Criteria for report templates: Status starts true instead of null, and Type starts unset.
 */
namespace PacketParser.Filters
{
    using Entities;

    public class ReportGeneratorFilter
    {
        public bool? Status { get; set; } = true;
        public StiType? Type { get; set; }


    }
}

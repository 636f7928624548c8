/*
 * Gives a Count and Sum aggregate base, with four subclasses that each add a Status of a different
 * enum: ENUMCheck, ENCheckSHStatus, EnAghsatMStatus and EnAghsatShStatus.
 */
using PacketParser.Entities;

namespace PacketParser.BusinessLayer.Models
{
    public class ChequeSummaryViewModel
    {
        public int Count { get; set; }
        public decimal Sum { get; set; }
    }
    public class ChequeMSummaryViewModel : ChequeSummaryViewModel
    {
        public ENUMCheck Status { get; set; }
    }
    public class ChequeSHSummaryViewModel : ChequeSummaryViewModel
    {
        public ENCheckSHStatus Status { get; set; }
    }

    public class AghsatMSummaryViewModel : ChequeSummaryViewModel
    {
        public EnAghsatMStatus Status { get; set; }
     
    }
    public class AghsatSHSummaryViewModel : ChequeSummaryViewModel
    {
        public EnAghsatShStatus Status { get; set; }

    }
}

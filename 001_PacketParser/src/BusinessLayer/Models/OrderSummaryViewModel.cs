/*
 * Sum and count for one date. Count is a decimal, and DateSh is stored as given rather than
 * derived.
 */
namespace PacketParser.BusinessLayer.Models
{
    public class OrderSummaryViewModel
    {
        public decimal Sum { get; set; }
        public decimal Count { get; set; }
        public string DateSh { get; set; }
    }
}

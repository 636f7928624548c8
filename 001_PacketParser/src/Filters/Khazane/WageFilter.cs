/*
 * Criteria for wage lookups: MasterType is nullable but starts as EnKhazaneMaster.Order, while
 * Status starts null.
 */
namespace PacketParser.Filters.Khazane
{
    using Entities;
    public class WageFilter
    {

        public EnKhazaneMaster? MasterType { get; set; } = EnKhazaneMaster.Order;
        public EnWageType WageType { get; set; }
        public decimal Price { get; set; }
        public bool? Status { get; set; }
    }
}

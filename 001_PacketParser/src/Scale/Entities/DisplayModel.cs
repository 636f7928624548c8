/*
 * Plain holder for the total price, unit price and weight values.
 */
namespace PacketParser.Scale.Entities
{
    public class DisplayModel
    {
        public double TotalPrice { get; set; }
        public double UnitPrice { get; set; }
        public double Weight { get; set; }
    }
}

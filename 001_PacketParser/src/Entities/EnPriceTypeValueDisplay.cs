/*
 * Wraps an EnPriceType value and exposes its display text, recomputed through Utilities.GetDisplay
 * on every read.
 */
using PacketParser.Entities;

namespace PacketParser.Entities
{
    public class EnPriceTypeValueDisplay
    {
        public EnPriceType value { get; set; }
        public string Display { get { return Utilities.GetDisplay(value); } }
        public EnPriceTypeValueDisplay(EnPriceType item)
        {
            value = item;
        }
    }
}

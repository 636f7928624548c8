/*
 * Carries one parsed invoice model for a factor event.
 */
using PacketParser.Scale.Entities;

namespace PacketParser.Scale.EventArguments
{
    public class FactorEventArgs
    {
        public FactorModel Factor { get; set; }
    }
}

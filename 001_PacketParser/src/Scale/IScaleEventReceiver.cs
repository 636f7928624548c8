/*
 * Declares callbacks for handled and unhandled cache events and for a new factor from a scale.
 * NewFactor returns a bool result.
 */
using PacketParser.Entities;
using PacketParser.Scale.Entities;
using PacketParser.Scale.EventArguments;
using System.Threading.Tasks;

namespace PacketParser.Scale;

public interface IScaleEventReceiver
{
    Task Handled(CacheEventArgs args);
    Task Unhandled(CacheEventArgs args);
    Task<bool> NewFactor(FactorModel factor, MicroScaleInfo info);
}

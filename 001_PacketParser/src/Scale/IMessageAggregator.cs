/*
 * Joins IP resolution with scale event handling and adds a Reset call.
 */
namespace PacketParser.Scale;

public interface IMessageAggregator : IScaleResolver, IScaleEventReceiver
{
    void Reset();
}

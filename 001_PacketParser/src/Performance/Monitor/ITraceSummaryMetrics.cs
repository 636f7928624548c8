/*
 * Declares a sink that takes numeric observations, one double per Observe call.
 */
namespace PacketParser.Performance.Monitor;
public interface ITraceSummaryMetrics
{
    void Observe(double value);
}

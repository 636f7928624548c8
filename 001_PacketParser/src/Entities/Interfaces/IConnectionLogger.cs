/*
 * Per-connection log keyed by HashId, with get-only lists of received and sent detail entries that
 * are filled in place.
 */
using System.Collections.Generic;

namespace PacketParser.Entities.Interfaces
{
    public interface IConnectionLogger
    {
        long HashId { get; set; }
        List<ConnectionLoggerDets> LogReceivedDets { get; }
        List<ConnectionLoggerDets> LogSendDets { get; }
    }
}

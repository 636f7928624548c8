/*
 * Carries a multi-connection status together with a cancellation token.
 */
using System.Threading;

namespace PacketParser.Scale.EventArguments
{
    public class MultipleConnectionStatusEventArgs
    {
        public MultipleConnectionStatus Status { get; set; }

        public CancellationToken Token { get; set; }
    }
}

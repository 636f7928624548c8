/*
 * Relays each RaiseOperationSaved call to every OperationSaved subscriber with sender and args
 * unchanged; with none subscribed nothing happens.
 */
namespace PacketParser.Events
{
    using System;

    public class ChequeShEventAggregator
    {
        public event EventHandler? OperationSaved;
        public void RaiseOperationSaved(object sender, EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            OperationSaved?.Invoke(sender, e);
        }
    }
}

/*
 * Relays each RaiseOrderSaved call to every OrderSaved subscriber with sender and args unchanged;
 * with none subscribed nothing happens.
 */
namespace PacketParser.Events
{
    using System;

    public class OrderEventAggregator
    {
        public event EventHandler? OrderSaved;
        public void RaiseOrderSaved(object sender, EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            OrderSaved?.Invoke(sender, e);
        }
    }
}

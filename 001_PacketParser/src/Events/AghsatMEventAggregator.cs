/*
 * Relays each RaiseGhestSaved call to every GhetstSaved subscriber with sender and args unchanged;
 * with none subscribed nothing happens.
 */
namespace PacketParser.Events
{
    using System;

    public class AghsatMEventAggregator
    {
        public event EventHandler? GhetstSaved;
        public void RaiseGhestSaved(object sender, EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            GhetstSaved?.Invoke(sender, e);
        }
    }
}

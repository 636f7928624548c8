/*
 * Relays each RaiseLeaveSaved call to every LeaveSaved subscriber with sender and args unchanged;
 * with none subscribed nothing happens.
 */
namespace PacketParser.Events
{
    using System;

    public class AttPersonLeaveEventAggregator
    {
        public event EventHandler? LeaveSaved;
        public void RaiseLeaveSaved(object sender, EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            LeaveSaved?.Invoke(sender, e);
        }
    }
}

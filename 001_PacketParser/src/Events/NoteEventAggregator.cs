/*
 * Relays each RaiseNoteSaved call to every NoteSaved subscriber with sender and args unchanged;
 * with none subscribed nothing happens.
 */
namespace PacketParser.Events
{
    using System;

    public class NoteEventAggregator
    {
        public event EventHandler? NoteSaved;
        public void RaiseNoteSaved(object sender, EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            NoteSaved?.Invoke(sender, e);
        }
    }
}

/*
 * Relays each RaiseAccountSaved call to every MoeinSaved subscriber with sender and args
 * unchanged; with none subscribed nothing happens.
 */
namespace PacketParser.Events
{
    using System;

    public class MoeinEventAggregator
    {
        /// <summary>
        /// True while at least one MoeinSaved handler is attached.
        /// </summary>
        public bool HasEventHandler => MoeinSaved != null;
        public event EventHandler? MoeinSaved;
        public void RaiseAccountSaved(object sender, System.EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            MoeinSaved?.Invoke(sender, e);
        }
    }
}

/*
 * Hub for Tafsil notices. AccountChanged carries the changed Tafsil Guid in a new
 * AccountChangedEventArgs, while AccountSaved passes the caller's args through.
 */
namespace PacketParser.Events
{
    using System;
    using PacketParser.EventArgs;

    public class TafsilEventAggregator
    {
        /// <summary>
        /// True if either event has a handler, so one check covers both.
        /// </summary>
        public bool HasEventHandler => AccountChanged != null || AccountSaved != null;
        public event EventHandler<AccountChangedEventArgs>? AccountChanged;
        public event EventHandler? AccountSaved;
        /// <summary>
        /// Only the Guid is sent, and a new args object is built on each call.
        /// </summary>
        public void RaiseAccountChanged(object sender, Guid tafsilGuid)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            AccountChanged?.Invoke(sender, new AccountChangedEventArgs { TafsilGuid = tafsilGuid });
        }
        
        public void RaiseAccountSaved(object sender, System.EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            AccountSaved?.Invoke(sender, e);
        }
    }
}

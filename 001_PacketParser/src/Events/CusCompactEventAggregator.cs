/*
 * Hub for two notices: SumAghsatChanged, which carries a Tafsil Guid in AccountChangedEventArgs,
 * and AccountSaved, which passes the caller's args through.
 */
using System;
using PacketParser.EventArgs;

namespace PacketParser.Events
{
    public class CusCompactEventAggregator
    {
        public event EventHandler<AccountChangedEventArgs>? SumAghsatChanged;
        public event EventHandler? AccountSaved;
        public void RaiseSumAghsatChanged(object sender, decimal newAccount, Guid tafsilGuid)
        {
            // Each raise builds a fresh args object holding only tafsilGuid.
            SumAghsatChanged?.Invoke(sender, new AccountChangedEventArgs { TafsilGuid = tafsilGuid });
        }

        /// <summary>
        /// System.EventArgs is spelled out because inside PacketParser the bare name EventArgs
        /// finds the PacketParser.EventArgs namespace first.
        /// </summary>
        public void RaiseAccountSaved(object sender, System.EventArgs e)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            AccountSaved?.Invoke(sender, e);
        }
    }
}

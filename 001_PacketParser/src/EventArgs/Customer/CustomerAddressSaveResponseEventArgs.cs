/*
 * Reports through a single flag whether a customer address save succeeded.
 */
using System;

namespace PacketParser.EventArgs.Customer
{
    public class CustomerAddressSaveResponseEventArgs : BaseEventArgs
    {
        public bool Success { get; set; }
    }
}

/*
 * Carries a customer address to be saved, as a base event argument.
 */
using System;

namespace PacketParser.EventArgs.Customer
{
    public class CustomerAddressSaveRequestEventArgs : BaseEventArgs
    {
        public Entities.WebCustomerAddress CustomerAddress { get; set; }
    }
}

using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs
{
    public class CustomerTempResponseEventArgs : BaseEventArgs
    {
        public CustomerSaveResponse CustomerSaveResponse { get; set; }
        /// <summary>
        /// request for a customer that has been temp saved.
        /// </summary>
        public Guid RequestedCustomerGuid { get; set; }
    }
}

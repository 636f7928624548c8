/*
 * Describes a cheque book by its serial number and owning bank GUID, with an IsSaderShode flag;
 * Status starts true for new instances.
 */
using global::Entities.Interfaces.Accounting.Cheque;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebChequeBook : IChequeBook
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public string SerialNumber { get; set; }
        public Guid BankGuid { get; set; }
        public bool IsSaderShode { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}

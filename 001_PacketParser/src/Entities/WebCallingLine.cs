/*
 * Holds one calling line as an ICallingLine, derived from Serializable<WebCallingLine>: computer
 * name, device and line numbers, a Number string, an IsCo flag, the linked cashier Guid, Status,
 * Guid and Modified.
 */
using PacketParser.Entities.Interfaces.Accounting.Crm;
using System;

namespace PacketParser.Entities
{
    public class WebCallingLine : Serializable<WebCallingLine>, ICallingLine
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string ComputerName { get; set; }
        public short DeviceNumber { get; set; }
        public short LineNumber { get; set; }
        public string Number { get; set; }
        public bool IsCo { get; set; }
        public Guid CashierGuid { get; set; }
        public bool Status { get; set; }
    }
}

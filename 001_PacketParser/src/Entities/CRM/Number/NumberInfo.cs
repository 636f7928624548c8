/*
 * Caller-number details that CallerIdEventGenerator serializes to JSON for NumberData. Temp keeps
 * the digits-only number as it was before the ten-digit trim that produces CalleIdNumber.
 */
using System;

namespace PacketParser.Entities.CRM.Number
{
    public class NumberInfo : Serializable<NumberInfo>
    {

        public Guid Guid { get; set; } = Guid.NewGuid();
        public string Prefix { get; set; } = "";
        public bool Mobile { get; set; }
        public string Number { get; set; } = "";
        public string CalleIdNumber { get; set; } = "";
        public DateTime DateM { get; set; } = DateTime.Now;
        public short DeviceNumber { get; set; }
        public short LineNumber { get; set; }
        public string ComputerName { get; set; } = "";
        public bool IsTcpEvent { get; set; }
        public string Temp { get; set; } = "";
    }
}

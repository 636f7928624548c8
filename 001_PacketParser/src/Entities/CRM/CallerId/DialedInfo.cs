/*
 * Caller-id dial settings read from DialedData's JSON; Number starts empty and each instance
 * starts with a new Guid.
 */
using System;

namespace PacketParser.Entities.CRM.CallerId
{
    public class DialedInfo : Serializable<DialedInfo>
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public short DeviceNumber { get; set; }
        public short LineNumber { get; set; }
        public short Duration { get; set; }
        public string Number { get; set; } = "";
    }
}

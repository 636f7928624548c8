using System;

namespace PacketParser.Entities.CRM.MissedCall
{
    /// <summary>
    /// Missed-call record for a device and line; Action starts empty and each instance gets a new
    /// Guid.
    /// </summary>
    public class MissedCallInfo : Serializable<MissedCallInfo>
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public short DeviceNumber { get; set; }
        public short LineNumber { get; set; }
        public string Action { get; set; } = "";
    }
}

/*
 * Device connect or disconnect fields serialized into OtherEventData.ConnectData. Action and Msg
 * default to empty strings when they were not captured.
 */
using System;

namespace PacketParser.Entities.CRM.OtherEvent
{
    public class OtherEventInfo : Serializable<OtherEventInfo>
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public short LineNumber { get; set; }
        public DateTime DateM { get; } = DateTime.Now;
        public short DeviceNumber { get; set; }
        public string Action { get; set; } = "";
        public string Msg { get; set; } = "";
        public string ComputerName { get; set; } = "";
        public bool IsTcpEvent { get; set; }
    }
}

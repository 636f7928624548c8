/*
 * Caller-id hook-off settings read from HookOffData's JSON; each instance starts with a new Guid.
 */
using System;

namespace PacketParser.Entities.CRM.CallerId
{
    public class HookOffInfo : Serializable<HookOffInfo>
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public short DeviceNumber { get; set; }
        public short LineNumber { get; set; }
    }
}

/*
 * Payload with a Modified timestamp; FromString decodes it from packet JSON and ToString writes it
 * back.
 */
using System;

namespace PacketParser.EventArgs
{
    public class CusGroupReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static CusGroupReadEventArgs FromString(Packet pack, string data)
        {
            CusGroupReadEventArgs Result = Json.FromJson<CusGroupReadEventArgs>(data);
            // JSON cannot carry Part or TotalParts, so they are copied from the packet, and the
            // packet's reference Guid replaces any decoded value.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

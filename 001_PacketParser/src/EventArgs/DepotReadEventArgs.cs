/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class DepotReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static DepotReadEventArgs FromString(Packet pack, string data)
        {
            DepotReadEventArgs Result = Json.FromJson<DepotReadEventArgs>(data);
            // Part values are JSON-ignored and so must come from the packet; the packet's
            // reference Guid overrides any decoded one.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class CustomerReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static CustomerReadEventArgs FromString(Packet pack, string data)
        {
            CustomerReadEventArgs Result = Json.FromJson<CustomerReadEventArgs>(data);
            // Part and TotalParts are JSON-ignored, so they come from the packet, and
            // PacketReferenceId is taken from the packet as well.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

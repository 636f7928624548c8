/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class TicketEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static TicketEventArgs FromString(Packet pack, string data)
        {
            TicketEventArgs Result = Json.FromJson<TicketEventArgs>(data);
            // Part and TotalParts are JSON-ignored, so the packet supplies them, and the reference
            // Guid is taken from it too.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

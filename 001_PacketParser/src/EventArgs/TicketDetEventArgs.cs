/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class TicketDetEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static TicketDetEventArgs FromString(Packet pack, string data)
        {
            TicketDetEventArgs Result = Json.FromJson<TicketDetEventArgs>(data);
            // Values taken from the packet fill the JSON-ignored part fields and override the
            // decoded reference Guid.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

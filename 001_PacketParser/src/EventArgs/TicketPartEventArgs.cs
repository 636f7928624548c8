/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class TicketPartEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static TicketPartEventArgs FromString(Packet pack, string data)
        {
            TicketPartEventArgs Result = Json.FromJson<TicketPartEventArgs>(data);
            // The packet's part numbers and reference Guid are copied in, so UniqueKey reflects
            // the packet this came from.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

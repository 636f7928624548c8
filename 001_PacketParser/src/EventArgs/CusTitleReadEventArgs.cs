/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class CusTitleReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static CusTitleReadEventArgs FromString(Packet pack, string data)
        {
            CusTitleReadEventArgs Result = Json.FromJson<CusTitleReadEventArgs>(data);
            // These three values come from the packet rather than the JSON, so UniqueKey yields
            // the reference Guid followed by the part number.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

using System;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
    /// ToString.
    /// </summary>
    public class HesabTafsilReadEventArgs: BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static HesabTafsilReadEventArgs FromString(Packet pack, string data)
        {
            HesabTafsilReadEventArgs Result = Json.FromJson<HesabTafsilReadEventArgs>(data);
            // Part and TotalParts are JSON-ignored, so they are taken from the packet, and the
            // reference Guid is taken from it too.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

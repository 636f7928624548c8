using System;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
    /// ToString.
    /// </summary>
    public class HesabMoeinReadEventArgs: BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static HesabMoeinReadEventArgs FromString(Packet pack, string data)
        {
            HesabMoeinReadEventArgs Result = Json.FromJson<HesabMoeinReadEventArgs>(data);
            // The packet's Part, TotalParts and PacketReferenceId replace whatever decoding left,
            // so parts of one packet stay distinguishable.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

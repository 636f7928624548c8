using System;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
    /// ToString.
    /// </summary>
    public class HesabKolReadEventArgs: BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static HesabKolReadEventArgs FromString(Packet pack, string data)
        {
            HesabKolReadEventArgs Result = Json.FromJson<HesabKolReadEventArgs>(data);
            // JSON cannot carry Part or TotalParts, so the packet supplies them along with the
            // reference Guid, which UniqueKey combines.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

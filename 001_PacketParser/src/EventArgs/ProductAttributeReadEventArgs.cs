/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class ProductAttributeReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static ProductAttributeReadEventArgs FromString(Packet pack, string data)
        {
            ProductAttributeReadEventArgs Result = Json.FromJson<ProductAttributeReadEventArgs>(data);
            // Part numbers and the reference Guid come from the packet, because Part and
            // TotalParts cannot be decoded from JSON.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

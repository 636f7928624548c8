/*
 * Payload with a Modified timestamp, decoded from packet JSON by FromString and serialized back by
 * ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class ContactUsReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static ContactUsReadEventArgs FromString(Packet pack, string data)
        {
            ContactUsReadEventArgs Result = Json.FromJson<ContactUsReadEventArgs>(data);
            // The packet supplies Part, TotalParts and PacketReferenceId, so the base UniqueKey
            // can tell the parts of one packet apart.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

/*
 * Payload naming a customer by Guid together with an SmsCode, decoded from a packet's JSON by
 * FromString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class CustomerCommitRequestEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Guid of customer in database and temp customer in temp database
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Filled from the JSON text; this type only carries it and does not check it.
        /// </summary>
        public string SmsCode { get; set; }
                      
        public override string ToString()
        {
            return Json.ToStringJson(this);
        }

        public static CustomerCommitRequestEventArgs FromString(Packet pack, string data)
        {
            CustomerCommitRequestEventArgs Result = Json.FromJson<CustomerCommitRequestEventArgs>(data);
            // Part numbers and the reference Guid are copied from the packet after decoding,
            // replacing any PacketReferenceId value the JSON held.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

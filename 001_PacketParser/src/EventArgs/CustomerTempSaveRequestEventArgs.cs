/*
 * Request payload carrying the client's IP address and a temporary customer, decoded from packet
 * JSON by FromString.
 */
using Newtonsoft.Json;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    public class CustomerTempSaveRequestEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Ignored by JSON, so FromString never fills it, and it stays unset until other code
        /// assigns it.
        /// </summary>
        [JsonIgnore]
        public WebCus TempCustomer { get; set; }

        public string ClientIp { get; set; }

        public static CustomerTempSaveRequestEventArgs FromString(Packet pack, string data)
        {
            CustomerTempSaveRequestEventArgs Result = Json.FromJson<CustomerTempSaveRequestEventArgs>(data);
            // Part numbers and the reference Guid come from the packet, not from the decoded text.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }
    }
}

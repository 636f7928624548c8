/*
 * Models a payment response read from JSON with Newtonsoft. Only RefrenceId has an explicit key,
 * refrenceID; the other properties bind by their own names, which Newtonsoft matches without
 * regard to case when deserializing.
 */
namespace PacketParser.PosToPc
{
    using Newtonsoft.Json;
    using PacketParser.Entities;

    public class PosToPcResponseData
    {
        public string AcquirerDiscountAmount { get; set; }
        public string TransactionAmou { get; set; }
        public ResultCode ResultCode { get; set; }
        public string ResultDescription { get; set; }
        [JsonProperty("refrenceID")]
        public string RefrenceId { get; set; }
        public string RetrievalReferencedNumber { get; set; }
        public string DateOfTransaction { get; set; }
        public string TimeOfTransaction { get; set; }
        public string MaskedCardNumber { get; set; }
        public string BIN { get; set; }
        public string TerminalID { get; set; }
        public string AcquirerMessage { get; set; }
    }
}

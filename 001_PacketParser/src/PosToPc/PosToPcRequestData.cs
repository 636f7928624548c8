/*
 * Models a payment request serialized to JSON with Newtonsoft: each property is written under the
 * camelCase key named in its attribute, and the transaction type is written as its enum member
 * name rather than its number.
 */
namespace PacketParser.PosToPc
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using PacketParser.Entities;
    using System;

    public class PosToPcRequestData
    {
        [JsonProperty("totalAmount")]
        public string TotalAmount { get; set; }

        [JsonProperty("payerId")]
        public string PayerId { get; set; }

        [JsonProperty("transactionType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public TransactionType TransactionType { get; set; }

        [JsonProperty("paymentDetail")]
        public string PaymentDetail { get; set; }

        [JsonProperty("merchantMessage")]
        public string MerchantMessage { get; set; }

        [JsonProperty("merchantAdditionalData")]
        public string MerchantAdditionalData { get; set; }

        [JsonProperty("printPaymentDetails")]
        public bool PrintPaymentDetails { get; set; }

        /// <summary>
        /// These initial values stay when an instance is built in code or when incoming JSON lacks
        /// the key; a value present in the JSON replaces them.
        /// </summary>
        [JsonProperty("versionName")]
        public string VersionName { get; set; } = "1.0.0";

        /// <summary>
        /// Every new instance gets its own freshly generated GUID string, so two requests share a
        /// session id only if one is copied explicitly.
        /// </summary>
        [JsonProperty("sessionId")]
        public string SessionId { get; set; } = Guid.NewGuid().ToString();

        [JsonProperty("applicationId")]
        public int ApplicationId { get; set; } = 3;

        [JsonProperty("accountId")]
        public string AccountId { get; set; } = "13246578";
    }
}

/*
 * Holds one gateway's merchant data. IsValid needs a non-empty GuidBank and MerchantId, and
 * JsonIgnore keeps it out of Newtonsoft JSON.
 */
using Newtonsoft.Json;
using System;

namespace PacketParser.Settings.PayOnline
{
    public class SamanKish
    {
        public int IdBank { get; set; }
        public Guid GuidBank { get; set; } = Guid.Empty;

        public string MerchantId { get; set; } = "";

        [JsonIgnore]
        public bool IsValid => GuidBank != Guid.Empty && MerchantId != "";
    }
}

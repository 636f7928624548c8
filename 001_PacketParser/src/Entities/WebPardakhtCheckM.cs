/*
 * A serializable cheque payment record that implements IPardakhtCheckM and also inherits the
 * Serializable<WebPardakhtCheckM> helpers. New instances get a fresh Guid and a Status of true,
 * and MasterGuid is not written to JSON.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtCheckM : Serializable<WebPardakhtCheckM>, IPardakhtCheckM
    {
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public int IdCheck { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, so reading it on a new instance needs no
        /// null check.
        /// </summary>
        public string Description { get; set; } = "";
        public System.DateTime Modified { get; set; }
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid GuidCheck { get; set; }
        public Guid? DecimalGuid { get; set; }
        [JsonIgnore]
        public Guid MasterGuid { get; set; }
        public Guid CreditMoeinGuid { get; set; }
        public Guid? CreditTafsilGuid { get; set; }
        public long SayadiNationalCode { get; set; }
        public string SayadiName { get; set; }
        public bool SayadiRegistered { get; set; }
        public int Ordinal { get; set; }
    }
}

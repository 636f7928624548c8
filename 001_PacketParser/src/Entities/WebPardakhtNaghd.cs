/*
 * A serializable cash payment record for IPardakhtNaghd. New instances start with a Status of true
 * and a fresh Guid, MasterGuid is left out of JSON, and ShortDescription is a fixed label.
 * TafsilId and MoeinId have only getters and are not set here, so they read 0.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtNaghd : IPardakhtNaghd
    {
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public Guid Guid { get; set; } = Guid.NewGuid();

        public int IdSandogh { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public int TafsilId { get; }
        public int MoeinId { get; }
        public System.DateTime Modified { get; set; }


        [Obsolete]
        public int ID { get; set; }

        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        [JsonIgnore]
        public Guid MasterGuid { get; set; }
        public string ShortDescription { get => "نقد"; }
        public int Ordinal { get; set; }
        public System.DateTime DateM { get; set; }
        public DateTime? DateMUtc { get; set; }
    }
}

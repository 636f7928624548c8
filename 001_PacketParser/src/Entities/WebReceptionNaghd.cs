/*
 * Holds one cash-reception row as a plain data object: amount, cash box id, description, dates,
 * ledger Guids and its own identity Guid. The two interfaces let other code handle it like other
 * reception and detail rows. Newtonsoft.Json skips the computed display properties and the master
 * link when serializing.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebReceptionNaghd : IReceptionNaghd, IParDarDet
    {
        public int IdSandogh { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// These have no setter and the class has no constructor, so HType and HTreeId always keep
        /// their type defaults.
        /// </summary>
        public HesabType HType { get; }
        public int HTreeId { get; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public DateTime? DateMUtc { get; set; }
        [Newtonsoft.Json.JsonIgnore] public string DateSh => Calendar.MiladiToCalture(DateM);
        [JsonIgnore]
        public Guid MasterGuid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid? DecimalGuid { get; set; }

        public DateTime Modified { get; set; }

        [Newtonsoft.Json.JsonIgnore] public string ShortDescription => "نقد";
        [Obsolete]
        public int Id { get; set; }
        public int Ordinal { get; set; }
        public Guid Guid { get; set; } = Guid.NewGuid();
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}

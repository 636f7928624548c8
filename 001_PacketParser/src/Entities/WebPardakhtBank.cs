/*
 * A serializable bank payment record for IPardakhtBank, made mostly of settable properties. A new
 * instance gets a fresh Guid and a Status of true. DateSh is computed from DateM on each read, so
 * it always follows DateM and is never stored on its own. MasterGuid is left out of JSON, and
 * ShortDescription is a fixed label.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Khazane;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtBank : IPardakhtBank
    {
        /// <summary>
        /// The attribute only records the default for tools that read it; the initializer below is
        /// what makes new instances start as true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public WebPardakhtBank() { }
        /// <summary>
        /// Each construction, including the one a deserializer makes through the parameterless
        /// constructor, draws a new Guid; a Guid value in the incoming data then replaces it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        [Obsolete]
        public int Id { get; set; }
        public int BankId { get; set; }
        public decimal Price { get; set; }
        public HesabType HType { get; }
        public int HTreeId { get; }
        public System.DateTime DateM { get; set; }

        public DateTime? DateMUtc { get; set; }
        /// <summary>
        /// There is no setter, so a serializer can write this value but can't read it back in;
        /// change DateM to change it.
        /// </summary>
        public string DateSh { get => Calendar.MiladiToCalture(DateM); }
        public String Number { get; set; }
        public string Description { get; set; }
        public int TafsilId { get; }
        public int MoeinId { get; }
        public System.DateTime Modified { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid? DecimalGuid { get; set; }
        /// <summary>
        /// Because it is ignored in JSON, a deserialized instance holds Guid.Empty here until the
        /// caller assigns the owning master.
        /// </summary>
        [JsonIgnore]
        public Guid MasterGuid { get; set; }
        public int MasterId { get; set; }
        public string ShortDescription { get => "بانک"; }
        public int Ordinal { get; set; }
        public decimal? BankRealAccount { get; set; }
        public Guid? WageGuid { get; set; }
        public Guid? WageMoeinGuid { get; set; }
        public Guid? WageTafsilGuid { get; set; }
        public decimal WagePrice { get; set; }
    }
}

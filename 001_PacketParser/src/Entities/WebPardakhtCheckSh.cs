/*
 * A personal-cheque payment record for IPardakhtCheckSh, holding debit and credit ledger Guids,
 * Sayadi fields and metadata. Status is stored as a short and exposed through the interface as a
 * bool. There are two separate MasterGuid values, a nullable public one and an explicit interface
 * one. Guid has no initializer, so it starts as Guid.Empty.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.MetaData;
using System;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPardakhtCheckSh : IPardakhtCheckSh
    {
        public WebPardakhtCheckSh() { }
        public String Number { get; set; }
        public int Idbank { get; set; }
        public string Description { get; set; }
        public DateTime DateSaresid { get; set; }
        public decimal Price { get; set; }

        public Guid Guid { get; set; }

        [Obsolete]
        public int Id { get; set; }
        [Obsolete]
        public int? IDSanad { get; set; }
        public short Status { get; set; }

        public DateTime Modified { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        bool IHasStatus.Status { get => Status == 1; }

        public Guid BankTafsilGuid { get; set; }
        [JsonIgnore]
        public Guid? MasterGuid { get; set; }
        [JsonIgnore]
        Guid IHasMasterGuid.MasterGuid { get; set; }
        public Guid? UserGuid { get; set; }
        public bool IsEnteghali { get; set; }
        public DateTime PardakhtDate { get; set; }
        public bool Aval2re { get; set; }
        public Guid? A2re_MoeinGuid { get; set; }
        public Guid? A2re_TafsilGuid { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public string ShortDescription { get => "چک شخصی"; }
        public Guid DebitTafsilGuid { get; set; }
        public Guid DebitMoeinGuid { get; set; }
        public Guid? CreditTafsilGuid { get; set; }
        public Guid CreditMoeinGuid { get; set; }
        public Guid? DebitA2reMoeinGuid { get; set; }
        public Guid? DebitA2reTafsiGuid { get; set; }
        public int? SanadNo { get; set; }
        public long SayadiNationalCode { get; set; }
        public string SayadiIdentity { get; set; }
        public string SayadiName { get; set; }
        public bool SayadiRegistered { get; set; }
        public PardakhtChequeShMetaData MetaData { get; set; }
        public int Ordinal { get; set; }
    }
}

/*
 * Holds one check row of a receipt record: amount, date, bank and account details, endorsement and
 * Sayadi registration data, plus ledger Guids for the debit and A2re sides. Its Status decides
 * both the IHasStatus flag and whether WebReception.SumCheck counts the row.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;
using PacketParser.Entities.MetaData;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebReceptionCheck : IReceptionCheck, IParDarDet, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid
    {
        public string Number { get; set; }
        public bool Personal { get; set; }
        public string BankName { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public decimal Price { get; set; }
        public string HesabNum { get; set; }
        public long PoshtNomreh { get; set; }

        [JsonIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToCalture(Date);
            }
        }

        public ENUMCheck Status { get; set; }
        [JsonIgnore]
        public Guid? MasterGuid { get; set; }
        /// <summary>
        /// The public nullable MasterGuid and this explicit IHasMasterGuid.MasterGuid are separate
        /// auto-properties with their own storage. Setting one therefore leaves the other
        /// unchanged, and both are kept out of JSON.
        /// </summary>
        [JsonIgnore]
        Guid PacketParser.Entities.Interfaces.IHasMasterGuid.MasterGuid { get; set; }
        public Guid? A2re_PardazandeTafsilGuid { get; set; }
        public Guid? A2re_PardazandeMoeinGuid { get; set; }
        public DateTime? A2re_ReceptionDate { get; set; }
        public Guid? VisitorGuid { get; set; }
        public bool Aval2re { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// Read through the interface, this is true for every status except BatelShode, so
        /// cancelled checks report as inactive.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        bool IHasStatus.Status { get { return Status != ENUMCheck.BatelShode; } }
        [JsonIgnore]
        public string ShortDescription
        {
            get
            {
                // Puts Price with default formatting and the converted DateSh into one Persian
                // line.
                return string.Format("چک- {0} ریال به تاریخ {1}", Price, DateSh);
            }
        }

        [Obsolete]
        public int Id { get; set; }
        /// <summary>
        /// Each new instance gets its own Guid, and a deserialized value replaces it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        [Obsolete]
        public int SanadId { get; set; }
        public Guid DebitMoeinGuid { get; set; }
        public Guid? DebitTafsilGuid { get; set; }
        public bool IsEnteghali { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public Guid? UserGuid { get; set; }
        public Guid? CreditA2reMoeinGuid { get; set; }
        public Guid? CreditA2reTafsilGuid { get; set; }
        public int? SanadNo { get; set; }
        public long SayadiNationalCode { get; set; }
        public string SayadiIdentity { get; set; }
        public string SayadiName { get; set; }
        public ReceptionChequeMetaData MetaData { get; set; }
        public bool SayadiRegistered { get; set; }
        public int Ordinal { get; set; }
    }
}

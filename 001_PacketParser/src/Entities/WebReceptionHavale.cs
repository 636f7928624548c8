/*
 * Holds one bank transfer or card-payment row: amount, dates, ledger Guids, terminal and card
 * identifiers, and a wage amount with its own ledger Guids. FullDescription builds display text
 * from the description and whichever reference numbers are set. Its string fields default to
 * empty, so the empty checks in FullDescription skip anything never assigned.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Khazane;
using PersianNameAttribute;
using System;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
namespace PacketParser.Entities
{
    [Serializable]
    public class WebReceptionHavale : IReceptionHavale, IParDarDet, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasWage
    {
        [Obsolete("Use TafsilGuid also fill MoeinGuid")]
        public int IdBank { get; set; }
        public DateTime? DateUtc { get; set; }
        public decimal Price { get; set; }
        [JsonIgnore]
        [XmlIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToCalture(Date);
            }
        }
        public string Number { get; set; } = "";
        public ENHavaleType Type { get; set; }
        public HesabType HType { get; set; } = HesabType.Bank;
        public string Description { get; set; } = "";
        /// <summary>
        /// Defaults to local time at construction rather than UTC; DateUtc is a separate field.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;
        public DateTime Modified { get; set; }
        public DateTime DateTasviye { get; set; }
        /// <summary>
        /// Starts from Description, then appends Number, STAN, RRN, TerminalId and PAN in that
        /// order, each only when not empty. Each entry gets a label, plus a leading comma if text
        /// is already present, and AppendLine ends it with a line break. With Description empty,
        /// Number 12 and RRN 34, the result is the Number label and 12, a line break, then a comma,
        /// the RRN label, 34 and a final line break.
        /// </summary>
        [JsonIgnore]
        public string FullDescription
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Description);
                if (Number != "")
                {
                    // Only the first appended entry can skip the comma, because after it the
                    // builder is never empty again.
                    if (sb.Length == 0)
                        sb.AppendLine("ش.سند:" + Number);
                    else
                        sb.AppendLine(",ش.سند:" + Number);
                }
                if (this.STAN != "")
                {
                    if (sb.Length == 0)
                        sb.AppendLine("ش.پیگیری:" + this.STAN);
                    else
                        sb.AppendLine(",ش.پیگیری:" + this.STAN);
                }
                if (this.RRN != "")
                {
                    if (sb.Length == 0)
                        sb.AppendLine("ش.ارجاع:" + this.RRN);
                    else
                        sb.AppendLine(",ش.ارجاع:" + this.RRN);
                }
                if (this.TerminalId != "")
                {
                    if (sb.Length == 0)
                        sb.AppendLine("ش.پایانه:" + this.TerminalId);
                    else
                        sb.AppendLine(",ش.پایانه:" + this.TerminalId);
                }
                if (this.PAN != "")
                {
                    if (sb.Length == 0)
                        sb.AppendLine("پردازنده:" + this.PAN);
                    else
                        sb.AppendLine("پردازنده،:" + this.PAN);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// A new Guid is made per instance unless deserialization overwrites it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid MoeinGuid { get; set; }
        /// <summary>
        /// The attribute records the same default of true that the initializer sets.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public decimal Qt { get; set; }
        public Guid? DecimalGuid { get; set; }
        public Guid TafsilGuid { get; set; }
        [PersianName("پایانه")]
        public string TerminalId { get; set; } = "";
        [PersianName("شماره کارت")]
        public string PAN { get; set; } = "";
        [PersianName("پیگیری")]
        public string STAN { get; set; } = "";
        [PersianName("مرجع")]
        public string RRN { get; set; } = "";
        [JsonIgnore]
        public string ShortDescription
        {
            get
            {
                return string.Format("حواله- {0}", Price);
            }
        }
        public string MerchantId { get; set; } = "";
        public string MessageId { get; set; } = "";
        [Obsolete]
        public int Id { get; set; }
        public int Ordinal { get; set; }
        public decimal? BankRealAccount { get; set; }
        public string CustomerNationalCode { get; set; }
        public Guid? WageGuid { get; set; }
        public Guid? WageMoeinGuid { get; set; }
        public Guid? WageTafsilGuid { get; set; }
        public decimal WagePrice { get; set; }
    }
}

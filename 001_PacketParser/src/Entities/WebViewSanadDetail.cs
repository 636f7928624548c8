/*
 * Holds one accounting document detail row as plain data: date, debit and credit amounts,
 * quantity, account guids at several levels, and remote delivery status fields. It has no logic
 * beyond two property defaults.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebViewSanadDetail : IViewSanadDetail
    {
        /// <summary>
        /// Modified defaults to the local clock at construction (DateTime.Now), not UTC.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public Guid Guid { get; set; }
        public DateTime DateM { get; set; }
        public string Description { get; set; }
        public Guid? AsGuid { get; set; }
        public Document AsType { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        public decimal Qt { get; set; }
        public Guid? DecimalGuid { get; set; }
        public string RowDesc { get; set; }
        public Guid KolGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid? TafsilGuid2 { get; set; }
        public Guid? TafsilGuid3 { get; set; }
        public Guid? TafsilGuid4 { get; set; }
        public Guid CashierGuid { get; set; }


        #region IHasRemote
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        /// <summary>
        /// Status starts true and, unlike the cheque view's fixed IHasStatus value, can be set.
        /// </summary>
        public bool Status { get; set; } = true;
        public string ContextGuid { get; set; }
        public string Serial { get; set; }

        #endregion IHasRemote
    }

}

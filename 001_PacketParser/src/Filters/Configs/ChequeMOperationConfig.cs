/*
 * Options passed with a ChequeM operation, holding the cheque, party, Sanad numbering and status
 * details.
 */
namespace PacketParser.Filters.Configs
{
    using Entities;
    using System;

    public class ChequeMOperationConfig
    {
        public Guid? Guid { get; set; }
        public Guid ChequeGuid { get; set; }
        public string Description { get; set; } = "";
        public Guid? DebitTafsilGuid { get; set; }
        /// <summary>
        /// System starts as EnSystem.UserInterface and IsSanadAffective as true, so callers
        /// override them only when needed.
        /// </summary>
        public EnSystem System { get; set; } = EnSystem.UserInterface;
        public bool IsSanadAffective { get; set; } = true;
        public int SanadNo { get; set; }
        public bool? IsAvalDoreTransfered { get; set; }
        public Guid? CashierGuid { get; set; }
        public short SanadStatusId { get; set; }
        public string SanadDesc { get; set; } = "";
        public ENUMCheck? OldState { get; set; }
        /// <summary>
        /// DateM takes DateTime.Now in local time when the instance is built, not when the config
        /// is used.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;
        public int? Ordinal { get; set; }
    }
}

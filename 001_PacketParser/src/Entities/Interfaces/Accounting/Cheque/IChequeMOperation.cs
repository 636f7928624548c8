/*
 * Contract for one state change on the cheque referenced by GuidCheque, moving it to a required
 * ENCheckSHStatus-free ENCheck NewState and carrying the matching SanadNO, SanadSt, dates,
 * CashierGuid, Description and the source given by AsType and AsGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Cheque
{
    public interface IChequeMOperation : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        DateTime DateM { get; set; }
        Guid CashierGuid { get; set; }
        int SanadNO { get; set; }
        SanadSt SanadSt { get; set; }
        DateTime DateSabt { get; set; }
        bool? Avale2re_Transfer { get; set; }
        Guid GuidCheque { get; set; }
        Guid CreditMoeinGuid { get; set; }
        /// <summary>
        /// Each side pairs a required MoeinGuid with a nullable TafsilGuid, and the
        /// IsDebitTafsilAffective and IsCreditTafsilAffective flags are nullable bools, so null is
        /// a third value besides true and false.
        /// </summary>
        Guid? CreditTafsilGuid { get; set; }
        Guid DebitMoeinGuid { get; set; }
        Guid? DebitTafsilGuid { get; set; }
        short Ordinal { get; set; }
        /// <summary>
        /// OldState is nullable while NewState is not, so an operation may have no earlier state
        /// recorded but always carries a target one.
        /// </summary>
        ENUMCheck? OldState { get; set; }
        ENUMCheck NewState { get; set; }
        bool? IsDebitTafsilAffective { get; set; }
        bool? IsCreditTafsilAffective { get; set; }
        string Description { get; set; }
        Document? AsType { get; set; }
        Guid? AsGuid { get; set; }
        bool IsSanadAffective { get; set; }
        short StatusId { get; set; }
    }
}

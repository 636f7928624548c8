/*
 * Contract for a state change on the cheque identified by ChequeGuid, from a nullable
 * ENCheckSHStatus OldState to a required NewState, with debit and credit sides that each pair a
 * required MoeinGuid with a nullable TafsilGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Cheque
{
    public interface IChequeShOperation : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        SanadSt SanadSt { get; set; }
        int SanadNo { get; set; }
        DateTime DateM { get; set; }
        Guid CashierGuid { get; set; }
        Guid ChequeGuid { get; set; }
        Guid CreditMoeinGuid { get; set; }
        Guid? CreditTafsilGuid { get; set; }
        Guid DebitMoeinGuid { get; set; }
        Guid? DebitTafsilGuid { get; set; }
        short Ordinal { get; set; }
        ENCheckSHStatus? OldState { get; set; }
        ENCheckSHStatus NewState { get; set; }
        short StatusId { get; set; }
    }
}

/*
 * Extends only IHasModified: a cheque entry for ChequeGuid dated PardakhtDateM, with a required
 * MoeinGuid and nullable TafsilGuid on each of the debit and credit sides, a SanadNo, CashierGuid
 * and Description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Khazane.Pardakht
{
    public interface IPardakhtChequeEntezami : IHasModified
    {
        Guid ChequeGuid { get; set; }
        Guid CashierGuid { get; set; }
        Guid DebitMoeinGuid { get; set; }
        Guid? DebitTafsilGuid { get; set; }
        Guid CreditMoeinGuid { get; set; }
        Guid? CreditTafsilGuid { get; set; }
        int SanadNo { get; set; }
        string Description { get; set; }
        DateTime PardakhtDateM { get; set; }
    }
}

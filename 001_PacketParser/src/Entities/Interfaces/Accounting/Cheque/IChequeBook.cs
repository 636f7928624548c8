/*
 * A cheque book contract: serial number, bank Guid and an IsSaderShode flag, plus the shared Guid,
 * modified and status members.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace Entities.Interfaces.Accounting.Cheque
{
    public interface IChequeBook : IHasGuid ,IHasModified,IHasStatus , IHasJustGuid
    {
        string SerialNumber { get; set; }
        Guid BankGuid { get; set; }
        bool IsSaderShode { get; set; }
    }

}

/*
 * Declares a read view of a cheque with number, price, ENCheckSHStatus, bank, customer name,
 * GuidSanad and DateSarresidM. PardakhtDate is a string, while DateSarresidM is a DateTime. Only
 * IHasJustGuid and IHasStatus are inherited.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public interface IViewCheckSh : IHasJustGuid, IHasStatus
    {
        string Number { get; set; }
        decimal Price { get; set; }
        ENCheckSHStatus ChequeStatus { get; set; }
        string BankName { get; set; }
        string CustomerFullName { get; set; }
        string PardakhtDate { get; set; }
        Guid GuidSanad { get; set; }
        bool Aval2re { get; set; }

        DateTime DateSarresidM { get; set; }

        string PardakhtDesc { get; set; }
        bool IsEnteghali { get; set; }
        bool SayadiRegistered { get; set; }
    }
}

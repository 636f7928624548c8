/*
 * Declares a cheque row of a reception, extending IParDarDet and IHasMasterGuid with bank name,
 * account, number, date, ENUMCheck status, A2re-prefixed fields, Sayadi registration data and the
 * guid links for debit, credit and visitor.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public interface IReceptionCheck : IParDarDet, IHasMasterGuid
    {
        string BankName { get; set; }
        string HesabNum { get; set; }
        string Number { get; set; }
        bool Personal { get; set; }
        long PoshtNomreh { get; set; }
        DateTime Date { get; set; }
        ENUMCheck Status { get; set; }
        Guid? MasterGuid { get; set; }
        Guid? A2re_PardazandeTafsilGuid { get; set; }
        Guid? A2re_PardazandeMoeinGuid { get; set; }
        /// <summary>
        /// DebitMoeinGuid is required, while DebitTafsilGuid and the CreditA2re pair below are
        /// nullable, so code reading them must handle null.
        /// </summary>
        Guid DebitMoeinGuid { get; set; }
        Guid? DebitTafsilGuid { get; set; }
        DateTime? A2re_ReceptionDate { get; set; }
        bool Aval2re { get; set; }
        ServerStatusForClient ServerStatus { get; set; }
        bool IsEnteghali { get; set; }
        Guid? UserGuid { get; set; }
        Guid? CreditA2reMoeinGuid { get; set; }
        Guid? CreditA2reTafsilGuid { get; set; }
        Guid? VisitorGuid { get; set; }

        int? SanadNo { get; set; }

        /// <summary>
        /// SayadiNationalCode is a long, so leading zeros are not kept, unlike the string
        /// SayadiIdentity.
        /// </summary>
        long SayadiNationalCode { get; set; } 
        string SayadiIdentity { get; set; } 
        string SayadiName { get; set; } 
        bool SayadiRegistered { get; set; } 
    }
}

/*
 * Line contract whose MasterGuid is nullable, unlike IPardakhtBank and IPardakhtNaghd, so a record
 * can exist with no master. It also declares its own nullable SanadNo and UserGuid and a
 * ServerStatusForClient.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface IPardakhtCheckSh : Interfaces.IParDarDet, Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid, Interfaces.IHasMasterGuid
    {

        DateTime DateSaresid { get; set; }

        string Number { get; set; }

        Guid BankTafsilGuid { get; set; }

        Guid? MasterGuid { get; set; }

        DateTime PardakhtDate { get; set; }

        /// <summary>
        /// The Aval2re flag sits with the nullable A2re_MoeinGuid, A2re_TafsilGuid,
        /// DebitA2reMoeinGuid and DebitA2reTafsiGuid. CreditMoeinGuid is the only required Moein
        /// Guid of this group.
        /// </summary>
        bool Aval2re { get; set; }

        Guid? A2re_MoeinGuid { get; set; }

        Guid? A2re_TafsilGuid { get; set; }

        Guid CreditMoeinGuid { get; set; }

        Guid? CreditTafsilGuid { get; set; }

        ServerStatusForClient ServerStatus { get; set; }

        bool IsEnteghali { get; set; }

        Guid? UserGuid { get; set; }

        Guid? DebitA2reMoeinGuid { get; set; }

        Guid? DebitA2reTafsiGuid { get; set; }

        int? SanadNo { get; set; }

        /// <summary>
        /// Unlike IPardakhtCheckM, this contract also holds a SayadiIdentity string.
        /// </summary>
        long SayadiNationalCode { get; set; }

        string SayadiIdentity { get; set; }

        string SayadiName { get; set; }

        bool SayadiRegistered { get; set; }

    }
}

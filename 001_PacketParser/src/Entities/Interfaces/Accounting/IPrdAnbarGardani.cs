/*
 * Header record with DateM and DateSabt, a SanadSt, a SanadType and a UserGuid, plus two sets of
 * debit and credit sides, one named Kasr and one named Ezafe, each pairing a required MoeinGuid
 * with a nullable TafsilGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdAnbarGardani : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasSanadNo
    {
        DateTime DateM { get; set; }
        DateTime DateSabt { get; set; }
        SanadSt SanadSt { get; set; }
        Guid? KasrDebitTafsilGuid { get; set; }
        Guid KasrDebitMoeinGuid { get; set; }
        Guid? KasrCreditTafsilGuid { get; set; }
        Guid KasrCreditMoeinGuid { get; set; }
        Guid? EzafeDebitTafsilGuid { set; get; }
        Guid? EzafeCreditTafsilGuid { set; get; }
        Guid EzafeDebitMoeinGuid { set; get; }
        Guid EzafeCreditMoeinGuid { set; get; }
        /// <summary>
        /// KasrSum and EzafeSum are getter-only, so implementations provide them and callers can't
        /// set them; they match the same-named members of IPrdAnbarGardaniDet.
        /// </summary>
        decimal KasrSum { get; }
        decimal EzafeSum { get; }
        Guid UserGuid { get; set; }
        string Description { get; set; }
        short StatusId { get; set; }
        SanadType Type { get; set; }
    }
}

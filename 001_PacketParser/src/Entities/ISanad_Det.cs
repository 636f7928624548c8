/*
 * Declares a sanad row: a MoeinGuid with up to four nullable tafsil links, debit and credit
 * amounts, a quantity with optional DecimalGuid, and a back-reference through AsType and AsGuid.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface ISanad_Det : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        /// <summary>
        /// The account links and Ordinal are get-only, so a row cannot be moved through this
        /// interface.
        /// </summary>
        Guid MoeinGuid { get; }
        Guid? TafsilGuid { get; }
        Guid? TafsilGuid2 { get; }
        Guid? TafsilGuid3 { get; }
        Guid? TafsilGuid4 { get; }
        decimal Debit { get; set; }
        decimal Credit { get; set; }
        Guid? DecimalGuid { get; set; }
        decimal Qt { get; set; }
        string DescriptionForUi { get; }
        string RowDesc { get; set; }
        string Serial { get; set; }
        Document AsType { get; set; }
        Guid AsGuid { get; set; }
        DateTime? DateSarresid { get; set; }
        int Ordinal { get; }
    }
}

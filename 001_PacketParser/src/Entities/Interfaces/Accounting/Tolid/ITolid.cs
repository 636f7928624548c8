/*
 * Header record with its own Guid, Id2, date, SanadNo with SanadSt, cashier, description and three
 * totals: SumMavad, SumMahsol and SumHazine.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Tolid
{
    public interface ITolid : IHasJustGuid, IHasModified, IHasSanadNo
    {
        int Id2 { get; set; }
        DateTime DateM { get; set; }
        int SanadNo { get; set; }
        SanadSt SanadSt { get; set; }
        Guid CashierGuid { get; set; }
        string Description { get; set; }
        decimal SumMavad { get; set; }
        decimal SumMahsol { get; set; }
        decimal SumHazine { get; set; }
        Guid MavadMoeinGuid { get; set; }
        /// <summary>
        /// Only the Tafsil references are nullable; both Moein references are plain Guid values and
        /// cannot be null.
        /// </summary>
        Guid? MavadTafsilGuid { get; set; }
        Guid MahsolMoeinGuid { get; set; }
        Guid? MahsolTafsilGuid { get; set; }
    }
}

/*
 * Contract for a report row with one total per kind (SumNaghd, SumHavale, SumChequeSh, SumChequeM,
 * SumEnteghal), a read-only Sum, read-only status images and server delivery fields. It also takes
 * a context id from IHasContext.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IBaseKhazaneReport : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasContext
    {
        DateTime DateM { get; set; }
        int Id2 { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid CashierGuid { get; set; }
        string Description { get; set; }
        decimal SumNaghd { get; set; }
        decimal SumHavale { get; set; }
        decimal SumChequeSh { get; set; }
        decimal SumChequeM { get; set; }
        decimal SumEnteghal { get; set; }
        /// <summary>
        /// Sum has no setter, so each implementation computes or stores it itself.
        /// </summary>
        decimal Sum { get; }
        bool IsChecked { get; set; }
        int StatusId { get; set; }
        /// <summary>
        /// The three image properties are get-only, so callers cannot replace them through this
        /// contract.
        /// </summary>
        byte[] SourceImage { get; }
        byte[] SanadStatusImage { get; }
        byte[] ServerStatusImage { get; }
        ServerStatusForClient ServerStatus { get; set; }
        string HostRefrenced { get; set; }
        int SanadNo { get; set; }
        ENSource Source { get; set; }
    }
}

/*
 * Contract for an ordered entry that pairs a tafsil with a moein, carrying their names and the
 * tafsil code. Its Status has a setter, which also satisfies the get-only Status of IHasStatus.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IFareOrderCredit : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        bool Status { get; set; }
        int ViewOrder { get; set; }
        string TafsilName { get; set; }
        long TafsilCode { get; set; }
        string MoeinName { get; set; }
    }
}

/*
 * Contract for a numbered, dated header with user, description, MashinNo, GirandeName and
 * RanandehName text and a short StatusId. ModifiedM is declared beside the Modified inherited from
 * IHasModified, so the two can differ.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IDepEnteghal : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid UserGuid { get; set; }
        int No { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        DateTime ModifiedM { get; set; }
        string MashinNo { get; set; }
        string GirandeName { get; set; }
        string RanandehName { get; set; }
        short StatusId { get; set; }
    }
}

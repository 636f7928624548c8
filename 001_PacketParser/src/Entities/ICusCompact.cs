/*
 * Declares ICusCompact, a smaller set of name, picture, group and flag fields, and ICusGroup; both
 * extend the same four base interfaces and both carry a ServerStatus.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface ICusCompact : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }

        string Family { get; set; }

        bool Special { get; set; }

        string PicFace { get; set; }

        string PicSign { get; set; }

        Guid GroupGuid { get; set; }

        Guid TitleGuid { get; set; }

        bool IsBazaryab { get; set; }

        bool IsSupervisor { get; set; }

        bool IsEtebari { get; set; }

        /// <summary>
        /// FullName is get-only, so implementations supply it and callers cannot assign it.
        /// </summary>
        String FullName { get; }

        ServerStatusForClient ServerStatus { get; set; }
    }

    public interface ICusGroup:  IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
string Description { get; set; }

string Name { get; set; }

        bool Special { get; set; }

        /// <summary>
        /// MoeinDefaultGuid and TafsilGroupGuid are non-nullable, so every group carries both
        /// links.
        /// </summary>
        Guid MoeinDefaultGuid { get; set; }

        Guid TafsilGroupGuid { get; set; }

        ServerStatusForClient ServerStatus { get; set; }
    }
}

/*
 * Declares a script record holding the Script text, a required NextTime, and ExecSt, ExecDesc and
 * a nullable ExecTime.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface IScript : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        DateTime DateM { get; set; }

        string Description { get; set; }

        string ExecDesc { get; set; }

        int ExecSt { get; set; }

        DateTime? ExecTime { get; set; }

        DateTime NextTime { get; set; }
        string Script { get; set; }
    }
}

/*
 * Log entry recording an Account value going from OldAccount to NewAccount for a MoeinGuid and
 * nullable TafsilGuid, tagged with an ENAction, a Date and the source Document given by AsType and
 * AsGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Coding
{
    public interface IAccountLog : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid MoeinGuid { get; set; }
        Guid? TafsilGuid { get; set; }
        Guid AsGuid { get; set; }
        Document AsType { get; set; }
        DateTime Date { get; set; }
        decimal NewAccount { get; set; }
        decimal OldAccount { get; set; }
        string DebuggerInfo { get; set; }
        ENAction Action { get; set; }
    }
}

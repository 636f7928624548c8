/*
 * Contract for a group with a name, a string code and a type Guid, plus Count and Sum values that
 * callers set directly.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IHesabGroup : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        string Code { get; set; }
        Guid TypeGuid { get; set; }
        int Count { get; set; }
        decimal Sum { get; set; }
    }
}

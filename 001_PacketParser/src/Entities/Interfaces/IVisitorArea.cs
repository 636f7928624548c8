/*
 * Area node with a Level, a name, an optional ParentGuid that is null when there is no parent, a
 * description, and Code and FullCode as long numbers.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IVisitorArea : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        short Level { get; set; }
        string Name { get; set; }
        Guid? ParentGuid { get; set; }
        string Description { get; set; }
        long Code { get; set; }
        long FullCode { get; set; }
    }
}

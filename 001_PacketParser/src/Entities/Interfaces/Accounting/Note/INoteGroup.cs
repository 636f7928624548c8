/*
 * Named note group under a required ParentGuid, which also declares its own DateTime Modified.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Note
{
    public interface INoteGroup : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        DateTime Modified { get; set; }
        Guid ParentGuid { get; set; }
        string Name { get; set; }
    }
}

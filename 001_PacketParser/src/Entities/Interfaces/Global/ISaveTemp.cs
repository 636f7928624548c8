/*
 * Saved entry for a document (AsGuid, AsType) with date, Id2, description and its data held as
 * SerialedData bytes.
 */
using System;

namespace PacketParser.Entities.Interfaces.Global
{
    public interface ISaveTemp : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid AsGuid { get; set; }
        Document AsType { get; set; }
        DateTime DateM { get; set; }
        int Id2 { get; set; }
        string Description { get; set; }
        byte[] SerialedData { get; set; }
    }
}

/*
 * Declares a read-sale message for one memory slot of one scale, with a count, a time and a
 * priority.
 */
using System;
namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_Message_ReadSale : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public Guid ScaleGuid { get; set; }
    public Guid MemoryGuid { get; set; }
    public int Count { get; set; }
    public System.DateTime DateM { get; set; }
    public short Priority { get; set; }
}

/*
 * Join record linking one visitor to one advertise by their Guids.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IVisitorAdv : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid VisitorGuid { get; set; }
        Guid AdvGuid { get; set; }
    }
}

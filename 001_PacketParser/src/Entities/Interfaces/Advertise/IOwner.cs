/*
 * Owner with Name and Family strings, tied to one visitor through VisitorGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IOwner : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        string Family { get; set; }
        Guid VisitorGuid { get; set; }
    }
}

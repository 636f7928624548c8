/*
 * Category node with a name, a ParentGuid and an AdvertiseType.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvCategory : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        Guid ParentGuid { get; set; }
        AdvertiseType Type { get; set; }
    }
}

/*
 * Declares an access profile with a name, description, an AccessLevel and UserTime, a list of
 * DateTime pairs.
 */
using PacketParser.Access;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public interface IUserAcc : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Description { get; set; }
        string Name { get; set; }

        AccessLevel UserAccess { get; set; }

        List<Tuple<DateTime, DateTime>> UserTime { get; set; }
    }
}

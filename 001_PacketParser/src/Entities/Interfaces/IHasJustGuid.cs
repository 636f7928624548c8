/*
 * Settable Guid identity, which ISyncFromClient2Server<T> requires of its T.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IHasJustGuid
    {
        Guid Guid { get; set; }
    }
}

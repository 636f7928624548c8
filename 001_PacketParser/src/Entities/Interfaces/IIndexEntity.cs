/*
 * Index row linking a word id to the Guid of an entity.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IIndexEntity
    {
        int WordId { get; set; }
        Guid EntityGuid { get; set; }
    }
}

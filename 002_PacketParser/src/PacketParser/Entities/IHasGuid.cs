/*
 * Exposes a record's Guid and last-modified time for shared handling.
 */
using System;

namespace PacketParser.Entities
{
    public interface IHasGuid 
    {
        System.Guid Guid { get; set; }
        DateTime Modified { get; set; }
    }
}

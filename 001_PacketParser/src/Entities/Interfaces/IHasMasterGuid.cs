/*
 * Settable MasterGuid that links a record to its master record.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IHasMasterGuid
    {
        Guid MasterGuid { get; set; }
    }
}

/*
 * Extends IMetaData_Base with the Guid and EntityPart of the entity it belongs to.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IMetaData : IMetaData_Base
    {
        Guid EntityGuid { get; set; }
        EntityPart EntityType { get; set; }
    }
}

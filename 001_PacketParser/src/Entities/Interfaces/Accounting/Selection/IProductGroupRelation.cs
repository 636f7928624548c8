/*
 * Link pair joining a ProductGuid to a GroupGuid, with no base interfaces.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Selection
{
    public interface IProductGroupRelation
    {
        Guid ProductGuid { get; set; }
        Guid GroupGuid { get; set; }
    }
}

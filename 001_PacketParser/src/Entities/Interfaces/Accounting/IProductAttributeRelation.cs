/*
 * Link pair joining an AttributeGuid to a ProductGuid, with no base interfaces.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IProductAttributeRelation
    {
        Guid AttributeGuid { get; set; }
        Guid ProductGuid { get; set; }
    }
}

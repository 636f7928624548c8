using System;
using System.Collections.Generic;

namespace PacketParser.Entities.Interfaces
{
    /// <summary>
    /// A specification of a product under a specification header. Members as implemented by WebProductSpecification.
    /// </summary>
    public interface IProductSpecification : IHasJustGuid
    {
        Guid SpecificationHeaderGuid { get; set; }
        long Code { get; set; }
        string Title { get; set; }
        List<WebProductSpecificationDetail> ProductSpecificationDetail { get; set; }
    }
}

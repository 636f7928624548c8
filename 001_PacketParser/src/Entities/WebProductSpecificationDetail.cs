namespace PacketParser.Entities
{
    /// <summary>
    /// One detail row of a product specification (WebProductSpecification.ProductSpecificationDetail).
    /// </summary>
    public class WebProductSpecificationDetail
    {
    }
}

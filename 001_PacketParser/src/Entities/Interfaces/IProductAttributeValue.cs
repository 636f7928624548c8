namespace PacketParser.Entities.Interfaces
{
    /// <summary>
    /// One value of a product attribute. Members as implemented by WebProductAttributeValue.
    /// </summary>
    public interface IProductAttributeValue : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid
    {
        string Name { get; set; }
    }
}

/*
 * Contract for a product attribute as a Name and Value pair.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IProductAttribute : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        string Value { get; set; }
    }
}

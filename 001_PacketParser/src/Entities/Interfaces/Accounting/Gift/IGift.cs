/*
 * Contract for a gift with Titel and Discription text, an EnTypeChose Type and a TypeClass string.
 */
namespace PacketParser.Entities.Interfaces.Accounting.Gift
{
    public interface IGift : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Titel { get; set; }
        string Discription { get; set; }
        EnTypeChose Type { get; set; }
        string TypeClass { get; set; }
    }
}

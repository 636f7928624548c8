/*
 * Named entry with a single Name string of its own.
 */
namespace PacketParser.Entities.Interfaces.Global
{
    public interface IIntroductionMethod : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
    }
}

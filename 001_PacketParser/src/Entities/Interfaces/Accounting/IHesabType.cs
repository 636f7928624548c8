/*
 * Minimal contract: a Guid, a read-only status and a name.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IHesabType : IHasJustGuid, IHasStatus
    {
        string Name { get; set; }
    }
}

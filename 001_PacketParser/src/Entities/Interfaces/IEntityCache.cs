/*
 * Cached entity identity with an EntityChangeSt status. It declares ChangeStatus itself instead of
 * extending IHasChangeStatus.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IEntityCache : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        EntityChangeSt ChangeStatus { get; set; }
    }
}

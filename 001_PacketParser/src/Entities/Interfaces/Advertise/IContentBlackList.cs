/*
 * Blacklist entry whose Words are all kept in one string.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IContentBlackList : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Words { get; set; }
    }
}

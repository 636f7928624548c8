/*
 * Blacklist entry like IContentBlackList, with Words held in one string.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface ITitleBlackList : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Words { get; set; }
    }
}

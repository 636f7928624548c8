/*
 * State entry with a single StateName string of its own.
 */
namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IState : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string StateName { get; set; }
    }
}

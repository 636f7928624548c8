/*
 * Single-property contract exposing a settable EntityChangeSt change status.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasChangeStatus
    {
        EntityChangeSt ChangeStatus { get; set; }
    }
}

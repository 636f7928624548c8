/*
 * Read-only short Id, so positive ids stop at 32767.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasShortId
    {
        short Id { get; }
    }
}

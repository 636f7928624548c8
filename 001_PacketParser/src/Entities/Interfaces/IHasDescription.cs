/*
 * Single-property contract for a settable Description string.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasDescription
    {
        string Description { get; set; }
    }
}

/*
 * Exposes a read-only context id, typed as a string rather than a Guid.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasContext
    {
        string ContextGuid { get; }
    }
}

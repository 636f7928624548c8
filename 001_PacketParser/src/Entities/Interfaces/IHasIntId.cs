/*
 * Read-only int Id. IHasShortId offers the same as a short.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasIntId
    {
        int Id { get; }
    }
}

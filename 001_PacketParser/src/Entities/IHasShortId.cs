/*
 * Marks an entity whose identifier is a read-only short Id.
 */
using System.Linq.Expressions;


namespace PacketParser.Entities
{
    public interface IHasShortId
    {
        short Id { get; }
    }

}

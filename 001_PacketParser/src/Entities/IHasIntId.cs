/*
 * Marks an entity whose identifier is a read-only int Id.
 */
using System.Linq.Expressions;

namespace PacketParser.Entities
{
    public interface IHasIntId
    {
        int Id { get; }
    }
}

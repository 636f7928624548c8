/*
 * Lets a host report whether database migration may run.
 */
namespace PacketParser
{
    public interface IDbMigrator
    {
        bool IsMigrationAllowed();
    }
}

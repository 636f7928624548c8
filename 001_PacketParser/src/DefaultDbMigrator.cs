/*
 * Implements IDbMigrator by always allowing migration.
 */
namespace PacketParser
{
    public class DefaultDbMigrator : IDbMigrator
    {
        public bool IsMigrationAllowed() => true;
    }
}

/*
 * Outcomes of creating a database, numbered implicitly 0 to 5 in order, so Unknown is the default
 * and Success is 4.
 */
namespace PacketParser.Entities
{
    public enum EnCreateDataBase
    {
        Unknown,
        serverConnectionStringError,
        databaseNameEmpty,
        DatabaseExists,
        Success,
        SqlServerIsOld,
    }
}

/*
 * SQL Server login mode as short: Windows authentication 1 or SQL Server authentication 2; zero
 * names neither.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnSqlAuthenticationMode : short
    {
        [PersianName("WindowsAuthentication")]
        WindowsAuthentication = 1,

        [PersianName("SqlServerAuthentication")]
        SqlServerAuthentication = 2
    }
}

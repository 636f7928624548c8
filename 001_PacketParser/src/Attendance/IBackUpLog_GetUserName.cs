/*
 * Gets a user name asynchronously from a context Guid, an optional user Guid and a connection
 * string.
 */
using System;
using System.Threading.Tasks;

namespace PacketParser.Attendance
{
    public interface IBackUpLog_GetUserName
    {
        Task<string> GetUserNameAsync(string contextGuid, Guid? userGuid, string connectionString);
    }
}

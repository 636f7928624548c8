/*
 * Declares an audit entry: which user (UserId and UserName), when (DateM and DateSh), what
 * (ActionTypeName and Description), and the data as LogData, LogDataOld and LogDataNew strings.
 */
using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// One audit entry of a user's action. Members as implemented by WebLogUsers.
    /// </summary>
    public interface IWebLogUsers
    {
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
        long Id { get; set; }
        int UserId { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; set; }
        string Description { get; set; }
        string ActionTypeName { get; set; }
        string LogData { get; set; }
        string LogDataOld { get; set; }
        string LogDataNew { get; set; }
        string Refrence { get; set; }
        string UserName { get; set; }
        bool Status { get; set; }
    }
}

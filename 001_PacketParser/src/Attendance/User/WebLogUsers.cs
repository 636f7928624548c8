/*
 * Holds one audit entry of a user's action: who acted, when, what kind of action, and the log data
 * before and after it. It implements IWebLogUsers and has no behavior of its own.
 */
using System;
using PacketParser.Attendance.InterFaces;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Attendance.User
{
    public class WebLogUsers : IWebLogUsers
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public long Id { get; set; }
        public int UserId { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh { get; set; }
        public string Description { get; set; }
        public string ActionTypeName { get; set; }
        public string LogData { get; set; }
        public string LogDataOld { get; set; }
        public string LogDataNew { get; set; }
        public string Refrence { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// New entries start with Status true unless a caller sets it otherwise.
        /// </summary>
        public bool Status { get; set; } = true;

    }
}

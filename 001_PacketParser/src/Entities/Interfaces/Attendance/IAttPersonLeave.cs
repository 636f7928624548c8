/*
 * Leave request for a person: request date, reason, a DateFrom to DateTo span, type, kind and
 * status, plus a manager message and date.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface IAttPersonLeave : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid PersonGuid { get; set; }
        DateTime RequestDate { get; set; }
        string Reason { get; set; }
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        EnPersonLeaveType Type { get; set; }
        EnPersonLeaveStatus LeaveStatus { get; set; }
        EnPersonLeaveKind Kind { get; set; }
        string ManagerMessage { get; set; }
        /// <summary>
        /// ManagerDate is nullable, so it is null whenever no manager date has been set.
        /// </summary>
        DateTime? ManagerDate { get; set; }
    }
}

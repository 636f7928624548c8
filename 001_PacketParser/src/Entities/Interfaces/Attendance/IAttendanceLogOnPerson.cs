/*
 * Log row for a person at a device: ids, time, door, status and verify mode as text, job code,
 * AntiPassv, IP address and a photo.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface IAttendanceLogOnPerson : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid DeviceGuid { get; set; }
        int PartitionId { get; set; }
        int TransactionId { get; set; }
        DateTime LogTime { get; set; }
        long UserId { get; set; }
        int DoorId { get; set; }
        string AttendanceStatus { get; set; }
        string VerifyMode { get; set; }
        int JobCode { get; set; }
        string AntiPassv { get; set; }
        /// <summary>
        /// Photo is a byte array, so each row can carry its image data directly.
        /// </summary>
        byte[] Photo { get; set; }
        string IpAddress { get; set; }
    }
}

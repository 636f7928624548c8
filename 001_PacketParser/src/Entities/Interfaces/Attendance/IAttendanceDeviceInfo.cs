/*
 * Attendance device record with name, long SerialId, int TerminalId and DeviceModelEnumType, port,
 * description and last ping time, plus an optional department id and name.
 */
using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface IAttendanceDeviceInfo : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        short? DepId { get; set; }
        string Name { get; set; }
        long SerialId { get; set; }
        int TerminalId { get; set; }
        DeviceModelEnumType TerminalType { get; set; }
        int PortNumber { get; set; }
        string Description { get; set; }
        DateTime? LastPingTime { get; set; }
        /// <summary>
        /// SerialIdString sits beside the long SerialId as its own string; nothing here keeps the
        /// two in step.
        /// </summary>
        string SerialIdString { get; set; }
        string DepName { get; set; }
    }
}

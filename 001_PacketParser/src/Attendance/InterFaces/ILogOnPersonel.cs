/*
 * Gives code that handles clock logs one shape over both log classes: when (DateTimeLogM), who
 * (PersonNo and PersonId), which device, and how the log was recorded (IsVirtual and TrafficType).
 */
using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// One clock-in or clock-out log of a person. Members shared by WebAttLogOnPersonel and WebAttLogOnPerson.
    /// </summary>
    public interface ILogOnPersonel
    {
        int Id { get; set; }
        /// <summary>
        /// FileContents and Message are get-only, so the implementing class supplies them.
        /// </summary>
        string FileContents { get; }
        DateTime DateTimeLogM { get; set; }
        short IdTraffic { get; set; }
        int PersonNo { get; set; }
        int PersonId { get; set; }
        int DeviceNo { get; set; }
        string Message { get; }
        int Duration { get; set; }
        SavedTaradodEnumType IsVirtual { get; set; }
        TypeTaradodEnumType TrafficType { get; set; }
        TypeTaradodEnumType TrafficTypeVacationOrMission { get; set; }
        string SmsRefrenceIDs { get; set; }
        string ContextGuid { get; set; }
        Guid Guid { get; set; }
    }
}

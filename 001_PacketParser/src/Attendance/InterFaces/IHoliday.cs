using System;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.InterFaces
{
    /// <summary>
    /// An official holiday: its date and occasion. Members as implemented by WebAttHoliday.
    /// </summary>
    public interface IHoliday
    {
        DateTime DateM { get; set; }
        string Monasebat { get; set; }
        string Description { get; set; }
        string Day { get; }
        string DateCalture { get; }
        bool StRasmi { get; set; }
    }
}

/*
 * Holiday data record implementing IHoliday, with a date, descriptive text, the StRasmi flag and
 * two read-only properties.
 */
using System;

namespace PacketParser.Entities.Attendance
{
    class WebAttHoliday : PacketParser.Attendance.InterFaces.IHoliday
    {
        public DateTime DateM { get; set; }
        public string Monasebat { get; set; }
        public string Description { get; set; }
        public string Day { get; }

        public string DateCalture { get; }

        public bool StRasmi { get; set; }
    }
}

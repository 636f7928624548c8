/*
 * A data holder implementing ICoupleTaradod that pairs two WebAttLogOnPersonel records, Vtaradod
 * and Ktaradod, with their time strings, cell colours, device, date and a list of status values
 * for display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PacketParser.Entities.Attendance
{
    public class WebAttCoupleTaradod : PacketParser.Entities.Interfaces.Attendance.ICoupleTaradod
    {
        public Color BackColorOfCell { get; set; }

        public Color ColorKh { get; set; }

        public Color ColorV { get; set; }

        public string ContextGuid { get; set; }

        public DateTime DateM { get; set; }

        public int DeviceNo { get; set; }

        public bool IsEnteghaliTaradod { get; set; }

        public bool IsTaradodVirtual { get; set; }

        public WebAttLogOnPersonel Ktaradod { get; set; }

        /// <summary>
        /// Defaults to "00:00:00" so that a pair with no Ktaradod still has a formatted time
        /// string. VTime is given the same default.
        /// </summary>
        public string KTime { get; set; } = "00:00:00";

        public int PersonId { get; set; }

        public int PersonNo { get; set; }

        /// <summary>
        /// This list has no initializer, so it is null until someone assigns it.
        /// </summary>
        public List<PacketParser.Attendance.StatuseTaradodEnumType> StatuseTaradodLst { get; set; }

        public TypeTaradodEnumType TypeTaradod { get; set; }

        public WebAttLogOnPersonel Vtaradod { get; set; }

        public string VTime { get; set; } = "00:00:00";
    }
}

/*
 * Holds one backup time entry linked through ParentId: a day of week, a DateTime, a Guid and
 * Modified, and a Status that its initializer sets to true.
 */
using PacketParser.Entities.Interfaces;
using System.ComponentModel;
using System;

namespace PacketParser.Entities
{
    public class WebBackupTime : IBackupTime
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid ParentId { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public DateTime DateTime { get; set; }
        public TimeSpan Time { get; }
    }
}

/*
 * Report flags, true by default; SetAccessLevels clears ReportsGozareshSazPoya for levels at or
 * below Level4 and never clears ReportsMain.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities.Attendance;


namespace PacketParser.Attendance.Access
{
    public class Reports
    {
        [PersianName("گزارشات")]
        [DefaultValue(true)]
        public bool ReportsMain { get; set; } = true;


        /// <summary>
        /// Cleared for levels at or below Level4.
        /// </summary>
        [PersianName("گزارش ساز پویا")]
        [AttHelpURL("New_Item66.htm")]
        [DefaultValue(true)]
        public bool ReportsGozareshSazPoya { get; set; } = true;
    }
}

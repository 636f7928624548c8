/*
 * Single flag for the BaseYearsSalary area, true by default; SetAccessLevels never clears it.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities.Attendance;


namespace PacketParser.Attendance.Access
{
    public  class BaseYearsSalary
    {
        [PersianName("پایه سنواتی ")]
        [AttHelpURL("New_Item47.htm")]
        [DefaultValue(true)]
        public bool BaseYearsSalaryMain { get; set; } = true;
    }
}

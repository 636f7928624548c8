/*
 * Device flags, true by default and never cleared by SetAccessLevels, plus a per-level cap on
 * count that decides whether inserting is allowed.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.Access
{
    public class Device
    {
        /// <summary>
        /// The caps are at most 1 for levels at or below Level2, 2 for Level3 and 3 for Level4, and
        /// levels above Level4 are uncapped. Example: Level4 with count 4 returns false, while with
        /// count 3 it returns true. The cap here for Level4 is lower than the one in Company's
        /// check.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            bool ret = true;



            if (pAccessLevel.LevelHozor <= Level_Hozor.Level2 && count > 1)
            {
                ret = false;
            }
            else if (pAccessLevel.LevelHozor == Level_Hozor.Level3 && count > 2)
            {
                ret = false;
            }
            else if (pAccessLevel.LevelHozor == Level_Hozor.Level4 && count > 3)
            {
                ret = false;
            }


            return ret;
        }
        [PersianName("تعداد دستگاه های قابل تعریف")]
        [AttHelpURL("New_Item5.htm")]
        [DefaultValue(true)]
        public bool DeviceMain { get; set; } = true;


        [PersianName("ایجاد اطلاعات یک دستگاه")]
        [DefaultValue(true)]
        public bool DeviceInsert { get; set; } = true;


        [PersianName("حذف اطلاعات یک دستگاه")]
        [DefaultValue(true)]
        public bool DeviceDelete { get; set; } = true;


        [PersianName("ویرایش اطلاعات یک دستگاه")]
        [DefaultValue(true)]
        public bool DeviceUpdate { get; set; } = true;
    }
}

/*
 * Personnel flags, true by default, plus two insert checks. SetAccessLevels clears only
 * PersonnelGroup, and only when the level is exactly Level1. The two checks take an
 * AccessLevelClass and a count, but the general insert check ignores both, and the group check
 * reads just the level.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.Access
{
    public class Personnel
    {

        /// <summary>
        /// Returns true whatever the level and count are.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            return true;
        }

        /// <summary>
        /// True for Level2 and every level above it by enum value; count plays no part in the
        /// result.
        /// </summary>
        public bool CanInsertPersonGroup(AccessLevelClass pAccessLevel, int count)
        {


            return pAccessLevel.LevelHozor >= Level_Hozor.Level2;
        }

        [AttHelpURL("New_Item38.htm")]
        [PersianName("کارمندان")]
        [DefaultValue(true)]
        public bool PersonnelMain { get; set; } = true;


        [PersianName("ایجاد اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelInsert { get; set; } = true;


        [PersianName("حذف اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelDelete { get; set; } = true;


        [PersianName("ویرایش اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelUpdate { get; set; } = true;


        [PersianName("چاپ اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelPrint { get; set; } = true;


        [AttHelpURL("New_Item39.htm")]
        [PersianName("افزودن یا ویرایش کد سخت افزاری")]
        [DefaultValue(true)]
        public bool PersonnelHardWareCodeCust { get; set; } = true;


        [PersianName("خواندن اطلاعات اثر انگشت")]
        [DefaultValue(true)]
        public bool PersonnelSaveEnrollData { get; set; } = true;


        /// <summary>
        /// The only personnel flag that SetAccessLevels clears, and only when the level equals
        /// Level1.
        /// </summary>
        [PersianName("اطلاعات گروه کارکنان")]
        [DefaultValue(true)]
        public bool PersonnelGroup { get; set; } = true;

      
    }
}

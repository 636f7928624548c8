/*
 * Company flags, true by default and never cleared by SetAccessLevels, plus a per-level cap on
 * count used to decide whether inserting is allowed.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.Access
{
    public class Company
    {
        /// <summary>
        /// The caps are at most 1 for levels at or below Level2, 2 for Level3 and 5 for Level4, and
        /// any other level has no cap. Example: Level3 with count 3 returns false, while with count
        /// 2 it returns true. Only the first matching branch is taken.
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
            else if (pAccessLevel.LevelHozor == Level_Hozor.Level4 && count > 5)
            {
                ret = false;
            }


            return ret;
        }
        [AttHelpURL("New_Item6.htm")]
        [PersianName("شرکت")]
        [DefaultValue(true)]
        public bool CompanyMain { get; set; } = true;


        [PersianName("ایجاد اطلاعات یک شرکت")]
        [DefaultValue(true)]
        public bool CompanyInsert { get; set; } = true;


        [PersianName("حذف اطلاعات یک شرکت")]
        [DefaultValue(true)]
        public bool CompanyDelete { get; set; } = true;


        [PersianName("ویرایش اطلاعات یک شرکت")]
        [DefaultValue(true)]
        public bool CompanyUpdate { get; set; } = true;
    }
}

/*
 * Shift flags, true by default, plus two level checks for inserting shifts and packages.
 * SetAccessLevels clears ShiftPackage for levels at or below Level2 and clears ShiftAdvance and
 * ShiftShenavar at or below Level3. It clears ShiftCircle and ShiftProgrammable at or below
 * Level4. ShiftMain, ShiftInsert, ShiftDelete, ShiftUpdate, ShiftNormal and ShiftCirclePage2 are
 * never cleared by level, so they change only through ApllyAndTwoClass. Unlike the Company and
 * Device checks, CanInsert here catches and logs any exception and still returns a result.
 */
using PersianNameAttribute;
using System;
using System.ComponentModel;
using PacketParser.Entities;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.Access
{
    public class Shift
    {
        /// <summary>
        /// Caps count by level: at most 1 at or below Level1, 3 for Level2, 5 for Level3 and 10 for
        /// Level4, while any other level is uncapped. Example: Level2 with count 4 returns false,
        /// and with count 3 it returns true.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            bool ret = true;

            try
            {
                if (pAccessLevel.LevelHozor <= Level_Hozor.Level1 && count > 1)
                {
                    ret = false;
                }
                else
                {
                    switch (pAccessLevel.LevelHozor)
                    {
                        // The three guarded labels share one body, and a label matches only when
                        // both its level and its guard hold, so a level within its cap matches no
                        // label and leaves ret true.
                        case Level_Hozor.Level2 when count > 3:
                        case Level_Hozor.Level3 when count > 5:
                        case Level_Hozor.Level4 when count > 10:
                            ret = false;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the method returns ret as it stood when the
                // exception was thrown.
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
       

            return ret;
        }

        public bool CanInsertPackage(AccessLevelClass pAccessLevel)
        {
            // True only for levels above Level2, the same levels for which SetAccessLevels leaves
            // ShiftPackage true.
            return (pAccessLevel.LevelHozor > Level_Hozor.Level2);
        }
        [AttHelpURL("New_Item8.htm")]
        [PersianName("شیفت ها")]
        [DefaultValue(true)]
        public bool ShiftMain { get; set; } = true;


        [PersianName("تعریف شیفت پیشرفته")]
        [DefaultValue(true)]
        public bool ShiftAdvance { get; set; } = true;

        [AttHelpURL("rtretewtwe.htm")]
        [PersianName("ایجاد شیفت جدید")]
        [DefaultValue(true)]
        public bool ShiftInsert { get; set; } = true;


        [PersianName("حذف یک شیفت")]
        [DefaultValue(true)]
        public bool ShiftDelete { get; set; } = true;


        [AttHelpURL("New_Item97.htm")]
        [PersianName("ویرایش یک شیفت")]
        [DefaultValue(true)]
        public bool ShiftUpdate { get; set; } = true;

        [PersianName("شیفت عادی")]
        [AttHelpURL("New_Item9.htm")]
        [DefaultValue(true)]
        public bool ShiftNormal { get; set; } = true;

        /// <summary>
        /// Cleared for levels at or below Level3.
        /// </summary>
        [PersianName("شیفت شناور")]
        [AttHelpURL("New_Item13.htm")]
        [DefaultValue(true)]
        public bool ShiftShenavar { get; set; } = true;

        /// <summary>
        /// Cleared for levels at or below Level4, together with ShiftProgrammable; the separate
        /// ShiftCirclePage2 flag is not cleared.
        /// </summary>
        [PersianName("شیفت چرخشی")]
        [AttHelpURL("New_Item27.htm")]
        [DefaultValue(true)]
        public bool ShiftCircle { get; set; } = true;

        [PersianName("شیفت قابل برنامه ریزی")]
        [AttHelpURL("New_Item29.htm")]
        [DefaultValue(true)]
        public bool ShiftProgrammable { get; set; } = true;

        [PersianName("شیفت چرخشی صفحه دوم")]
        [AttHelpURL("New_Item28.htm")]
        [DefaultValue(true)]
        public bool ShiftCirclePage2 { get; set; } = true;

        /// <summary>
        /// Cleared for levels at or below Level2, matching the levels that CanInsertPackage
        /// refuses.
        /// </summary>
        [AttHelpURL("New_Item8.htm")]
        [PersianName("پکیج ورزشی")]
        [DefaultValue(true)]
        public bool ShiftPackage { get; set; } = true;
    }
}

/*
 * Holds the user permission flags, all starting at true, plus CanInsert, which checks a count
 * against a cap chosen by the given access level.
 */
using PacketParser.Entities;
using PacketParser.Entities.Attendance;
using System;
using System.ComponentModel;

namespace PacketParser.Attendance.Access
{
    public class Users
    {
        /// <summary>
        /// Caps by level: a numeric value of 2 or less allows a count up to 1, Level3 up to 2,
        /// Level4 up to 5, and any other level has no cap. The first branch wins, so Level3 and
        /// Level4 get their own caps only if their values exceed 2. Because &gt; is used, a count
        /// equal to the cap passes.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            try
            {
                bool Result = true;
                if ((short)pAccessLevel.LevelHozor <= 2 && count > 1)
                    Result = false;
                else if (pAccessLevel.LevelHozor == Level_Hozor.Level3 && count > 2)
                    Result = false;
                else if (pAccessLevel.LevelHozor == Level_Hozor.Level4 && count > 5)
                    Result = false;

                return Result;
            }
            catch (Exception ex)
            {
                // A null pAccessLevel throws inside the try, so it is logged and reported as not
                // allowed.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }


        [AttHelpURL("New_Item.htm")]
        [PersianNameAttribute.PersianName("کاربران")]
        [DefaultValue(true)]
        public bool UsersMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد کاربران")]
        [DefaultValue(true)]
        public bool UsersInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف کاربران")]
        [DefaultValue(true)]
        public bool UsersDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش کاربران")]
        [DefaultValue(true)]
        public bool UsersUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش عملکرد کاربران")]
        [AttHelpURL("New_Item67.htm")]
        [DefaultValue(true)]
        public bool UsersReportLogs { get; set; } = true;


        [PersianNameAttribute.PersianName("ویرایش سطح دسترسی کاربران")]
        [DefaultValue(true)]
        public bool UsersAccessLevel { get; set; } = true;

    }
}

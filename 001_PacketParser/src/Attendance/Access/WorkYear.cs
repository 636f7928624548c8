/*
 * Holds the work year permission flags, all starting at true, and a CanInsert that applies the
 * same count caps as Users.CanInsert. It reads the level from the shared AccessLevelClass.Instance
 * instead of a parameter and returns the answer wrapped with that instance's save info.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Attendance;
using System;
using System.ComponentModel;

namespace PacketParser.Attendance.Access
{
    public class WorkYear
    {
        public ReturnedSaveFuncInfoWithValue<bool> CanInsert(int count)
        {
            ReturnedSaveFuncInfoWithValue<bool> MethodResult = new ReturnedSaveFuncInfoWithValue<bool>();
            try
            {
                bool Result = true;
                // Both values come from the shared instance, so the result reflects whatever level
                // it holds at call time.
                ReturnedSaveFuncInfo pReturnedSaveFuncInfo = AccessLevelClass.Instance.SaveFuncInfo;
                Level_Hozor pLevel_Hozor = AccessLevelClass.Instance.LevelHozor;

                if ((short)pLevel_Hozor <= 2 && count > 1)
                    Result = false;
                else if (pLevel_Hozor == Level_Hozor.Level3 && count > 2)
                    Result = false;
                else if (pLevel_Hozor == Level_Hozor.Level4 && count > 5)
                    Result = false;

                MethodResult.value = Result;
                MethodResult.AddReturnedValue(pReturnedSaveFuncInfo, ReturnedState.Correct);
            }
            catch (Exception ex)
            {
                // On an exception neither value nor a state is set, so the caller receives the
                // object as constructed and must not treat its value as an answer.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return MethodResult;
        }


        [AttHelpURL("New_Item4.htm")]
        [PersianNameAttribute.PersianName("تعداد سال های کاری و شرکت ها")]
        [DefaultValue(true)]
        public bool WorkYearMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد سال کاری")]
        [DefaultValue(true)]
        public bool WorkYearInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف سال کاری")]
        [DefaultValue(true)]
        public bool WorkYearDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش سال کاری")]
        [DefaultValue(true)]
        public bool WorkYearUpdate { get; set; } = true;
    }
}

/*
 * Payroll slip flags, true by default, plus a level check for inserting slips. SetAccessLevels
 * clears BillPriceMain for levels at or below Level2 and changeEditStateOfFish for levels at or
 * below Level4. The other flags change only through ApllyAndTwoClass.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.Access
{
    public class BillPrice
    {
        /// <summary>
        /// Uses only the level and ignores the instance's own flags: below Level3 the result is
        /// false, while Level3 and every higher level return true.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel)
        {
            if (pAccessLevel.LevelHozor < Level_Hozor.Level3)
                return false;
         
            return true;
        }
        /// <summary>
        /// Cleared by SetAccessLevels for levels at or below Level2.
        /// </summary>
        [PersianName("فیش حقوقی")]
        [AttHelpURL("New_Item62.htm")]
        [DefaultValue(true)]
        public bool BillPriceMain { get; set; } = true;


        [PersianName("ایجاد فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPriceInsert { get; set; } = true;


        [PersianName("حذف فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPriceDelete { get; set; } = true;


        [PersianName("ویرایش فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPriceUpdate { get; set; } = true;


        [PersianName("نمایش فیش حقوقی")]
        [DefaultValue(true)]    
        public bool BillPriceDisplay { get; set; } = true;


        [PersianName("گزارش فیش حقوقی")]
        [AttHelpURL("New_Item63.htm")]
        [DefaultValue(true)]
        public bool BillPriceReport { get; set; } = true;


        [PersianName("چاپ فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPricePrint { get; set; } = true;


        /// <summary>
        /// Cleared by SetAccessLevels for levels at or below Level4.
        /// </summary>
        [PersianName("تغییر وضعیت فیش از دائم به موقت")]
        [DefaultValue(true)]
        public bool changeEditStateOfFish { get; set; } = true;
    }
}

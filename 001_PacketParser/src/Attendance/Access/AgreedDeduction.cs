/*
 * Agreed-deduction flags, true by default; SetAccessLevels clears all four of them for levels at
 * or below Level4, and ApllyAndTwoClass ANDs them with the source.
 */
using PersianNameAttribute;
using System.ComponentModel;


namespace PacketParser.Attendance.Access
{
    public class AgreedDeduction
    {
        [PersianName("جدول کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionMain { get; set; } = true;


        [PersianName("ایجاد کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionInsert { get; set; } = true;


        [PersianName("حذف کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionDelete { get; set; } = true;


        [PersianName("ویرایش کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionUpdate { get; set; } = true;
    }
}

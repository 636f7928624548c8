/*
 * Insurance flags, true by default; SetAccessLevels clears all three for levels at or below
 * Level4, so only higher levels keep them.
 */
using PersianNameAttribute;
using System.ComponentModel;


namespace PacketParser.Attendance.Access
{
    public class Insurance
    {
        [PersianName("تهیه لیست بیمه")]
        [DefaultValue(true)]
        public bool InsuranceMain { get; set; } = true;


        [PersianName("تهیه فایل خروجی لیست بیمه")]
        [DefaultValue(true)]
        public bool PreparedDiskett { get; set; } = true;


        [PersianName("چاپ لیست بیمه")]
        [DefaultValue(true)]
        public bool InsurancePrint { get; set; } = true;
    }
}

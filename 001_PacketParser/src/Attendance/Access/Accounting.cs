/*
 * Accounting document flags, each true by default in line with its DefaultValue attribute. Within
 * SetAccessLevels only AccountingMain is cleared, for levels at or below Level3. The other flags
 * change only through ApllyAndTwoClass or deserialized data.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities.Attendance;

namespace PacketParser.Attendance.Access
{
    public class Accounting
    {
        /// <summary>
        /// The one accounting flag that the activation level clears, for levels at or below Level3.
        /// </summary>
        [PersianName("مشاهد، صدور و اصلاح اسناد حسابداری")]
        [AttHelpURL("New_Item65.htm")]
        [DefaultValue(true)]
        public bool AccountingMain { get; set; } = true;


        [PersianName("ایجاد سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingInsert { get; set; } = true;


        [PersianName("حذف سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingDelete { get; set; } = true;


        [PersianName("ویرایش سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingUpdate { get; set; } = true;


        [PersianName("نمایش سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingDisplay { get; set; } = true;


        [PersianName("گزارش سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingReport { get; set; } = true;


        [PersianName("چاپ سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingPrint { get; set; } = true;


        [PersianName("انتقال سند به حسابداری")]
        [DefaultValue(true)]
        public bool AccountingMove { get; set; } = true;
    }
}

/*
 * Flags for the CodeingHesab area, true by default. SetAccessLevels clears none of them, so they
 * change only when ApllyAndTwoClass ANDs them with a source or when a deserialized object carries
 * other values.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities.Attendance;


namespace PacketParser.Attendance.Access
{
    public class CodeingHesab
    {
        [AttHelpURL("New_Item41.htm")]
        [PersianName("کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabMain { get; set; } = true;


        [PersianName("اضافه کردن کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabInsert { get; set; } = true;


        [PersianName("ویرایش کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabUpdate { get; set; } = true;


        [PersianName("حذف از کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabDelete { get; set; } = true;
    }
}

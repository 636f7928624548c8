/*
 * Permission flags for the Bank section, all starting true. They cover listing, adding, deleting
 * and updating banks, viewing and printing the turnover report, and viewing balances.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class BankAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست بانک ها")]
        public bool Bank_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن بانک جدید")]
        public bool Bank_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف بانک های موجود")]
        public bool Bank_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش بانک های موجود")]
        public bool Bank_Update { get; set; } = true;

        /// <summary>
        /// Viewing the turnover report and printing it are separate flags, so one can be allowed
        /// without the other.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده گزارش گردش عملکرد بانک")]
        public bool Bank_SeeGardesh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ گزارش گردش عملکرد بانک")]
        public bool Bank_PrintGardesh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده موجودی بانک ها")]
        public bool Bank_SeeMojodi { get; set; } = true;
    }
}

/*
 * Permission flags for the Bardasht section, all starting true. They cover listing, adding,
 * deleting and updating records, plus viewing the account balance and the turnover report.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class BardashtAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست برداشت ها")]
        public bool Bardasht_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن برداشت جدید")]
        public bool Bardasht_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف برداشت های موجود")]
        public bool Bardasht_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش برداشت های موجود")]
        public bool Bardasht_Update { get; set; } = true;

        /// <summary>
        /// Seeing the remaining balance is a separate right from seeing the list or the turnover
        /// report, so each can be granted alone.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده مانده حساب برداشت")]
        public bool Bardasht_SeeAccount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده گزارش گردش برداشت")]
        public bool Bardasht_Report { get; set; } = true;
    }
}

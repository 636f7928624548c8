/*
 * Holds the four tax table permission flags, a main switch plus insert, delete and update, each
 * starting at true. Unlike the neighbouring classes it sets no help pages, so every flag carries
 * only a Persian name.
 */
using System.ComponentModel;

namespace PacketParser.Attendance.Access
{
    public class TaxTable
    {
        [PersianNameAttribute.PersianName("جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableUpdate { get; set; } = true;
    }
}

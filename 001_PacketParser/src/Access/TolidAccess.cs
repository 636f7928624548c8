/*
 * Holds the Tolid_ permission flags and two price-edit flags as independent bools that each start
 * true and carry a Persian display label. Receipt operations come in all-users and _Self pairs,
 * and formula operations have flags of their own, so granting one group says nothing about the
 * other.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class TolidAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور رسید تولید")]
        public bool Tolid_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف رسید تولید (کلیه کاربران) ")]
        public bool Tolid_Delete { get; set; } = true;

        /// <summary>
        /// Tolid_Update and Tolid_Update_Self, like the Delete pair, are separate flags; this class
        /// does not derive the self-only flag from the all-users one.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش رسید تولید (کلیه کاربران) ")]
        public bool Tolid_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش رسید تولید (فقط خودش) ")]
        public bool Tolid_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف رسید تولید (فقط خودش) ")]
        public bool Tolid_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری رسیدهای تولید (کلیه کاربران) ")]
        public bool Tolid_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری رسیدهای تولید (فقط خودش) ")]
        public bool Tolid_ReportSelf { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن فرمول تولید کالا")]
        public bool Tolid_Formula_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فرمول تولید کالا")]
        public bool Tolid_Formula_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فرمول تولید کالا")]
        public bool Tolid_Formula_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فرمول های تولید کالا")]
        public bool Tolid_Formula_Report { get; set; } = true;

        /// <summary>
        /// EditPriceMahsul and EditPriceMavad split price editing between the two kinds of item
        /// named in their labels, so each can be allowed on its own.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام محصول")]
        public bool EditPriceMahsul { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام مصرفی")]
        public bool EditPriceMavad { get; set; } = true;
    }
}

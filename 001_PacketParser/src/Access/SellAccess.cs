/*
 * Groups the Sell_ permission flags as independent bools that each start true and carry a Persian
 * display label. Several operations come in pairs: a flag whose label covers all users and a _Self
 * flag whose label limits it to the user's own invoices.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// A new instance grants every operation, because each initializer sets true, so a caller that
    /// wants to deny one must set it false after construction. The DefaultValue attributes only
    /// describe that default to designers and serializers and assign nothing themselves, so
    /// changing an initializer needs a matching change to its attribute.
    /// </summary>
    public class SellAccess
    {
        [DefaultValue(true)]
        [PersianName("صدور فاکتور فروش")]
        public bool Sell_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور فروش (کلیه کاربران) ")]
        public bool Sell_Delete { get; set; } = true;

        /// <summary>
        /// Sell_Update and Sell_Update_Self are separate flags, and this class does not make one
        /// imply the other, so a check on editing one's own invoice must decide for itself whether
        /// Sell_Update also suffices.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور فروش (کلیه کاربران) ")]
        public bool Sell_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور فروش (فقط خودش) ")]
        public bool Sell_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور فروش (فقط خودش) ")]
        public bool Sell_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور فروش (کلیه کاربران) ")]
        public bool Sell_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور فروش (فقط خودش) ")]
        public bool Sell_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های فروش (کلیه کاربران) ")]
        public bool Sell_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتور های فروش (فقط خودش) ")]
        public bool Sell_ReportSelf { get; set; } = true;

        /// <summary>
        /// As its label says, this flag covers reports on earlier days' invoices, and it stands
        /// apart from the all-users and own-only report flags above.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارش گیری از فاکتور های فروش روز های قبل")]
        public bool Sell_ReportPreviuseDay { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فروش")]
        public bool Sell_EditPrice { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("محاسبه سود فاکتور فروش")]
        public bool Sell_CalcSood { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده آخرین معاملات کالا (کلیه فاکتورها)")]
        public bool Sell_SeeLastMoamelat { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("معامله کالا در کلیه انبارها (کلیه فاکتورها)")]
        public bool Sell_EditDepote { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("صدور فاکتور فروش فروشگاهی")]
        public bool Sell_Restorani { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تاریخ فاکتور فروش")]
        public bool Sell_EditDate { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر شماره فاکتور فروش")]
        public bool Sell_EditFactorNO { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چک ها و اقساط در راه")]
        public bool Sell_CheckAghsat { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("قسط بندی فاکتور فروش")]
        public bool Sell_GhestBandi { get; set; } = true;

        /// <summary>
        /// This flag covers editing invoices from earlier days and is separate from Sell_Update and
        /// Sell_Update_Self; nothing in this class combines them.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتورهای فروش روزهای قبل")]
        public bool Sell_Update_NODate { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف فاکتور فروش")]
        public bool Sell_Discount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("کرایه فاکتور فروش")]
        public bool Sell_Keraye { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool Sell_EditAghlamDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد مالیات فاکتور")]
        public bool Sell_EditTax { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد عوارض فاکتور")]
        public bool Sell_EditAvarez { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد پورسانت بازاریاب")]
        public bool EditVisitorPercent { get; set; } = true;

        /// <summary>
        /// The add and remove credit flags are separate, so one can be allowed without the other.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("افزودن بستانکار کرایه جدید")]
        public bool Sell_AddFareOrderCredit { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف بستانکار کرایه")]
        public bool Sell_RemoveFareOrderCredit { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تعریف نحوه آشنایی")]
        public bool Sell_InsertIntroductionMethod { get; set; } = true;
    }
}

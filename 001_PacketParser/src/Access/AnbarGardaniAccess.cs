/*
 * Permission flags for the AnbarGardani section, all starting true. They cover listing, inserting,
 * deleting, updating and printing records, plus viewing current stock, viewing the kardex price
 * and editing item prices.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class AnbarGardaniAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست انبارگردانی ها")]
        public bool AnbarGardani_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن انبارگردانی جدید")]
        public bool AnbarGardani_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف انبارگردانی موجود")]
        public bool AnbarGardani_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش انبارگردانی موجود")]
        public bool AnbarGardani_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ انبارگردان")]
        public bool AnbarGardani_Print { get; set; } = true;

        /// <summary>
        /// Viewing current stock is kept apart from viewing the list itself, so AnbarGardani_See
        /// can be granted while this stays false.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده موجودی فعلی")]
        public bool AnbarGardani_SeeMojodi { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده فی کاردکس")]
        public bool AnbarGardani_SeeKardex { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام")]
        public bool EditPrice { get; set; } = true;
    }
}

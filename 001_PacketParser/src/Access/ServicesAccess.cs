/*
 * Holds independent boolean flags for the Service_ operations, each with a Persian display label
 * and set to true to match its DefaultValue, so a new instance allows every operation until a
 * caller clears a flag.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class ServicesAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست خدمات")]
        public bool Service_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن خدمت جدید")]
        public bool Service_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف خدمات موجود")]
        public bool Service_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش خدمات موجود")]
        public bool Service_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ لیست خدمات")]
        public bool Service_Print { get; set; } = true;
    }
}

/*
 * Holds boolean permission flags, one per Sandogh_ operation, each with a Persian display label
 * and a DefaultValue of true that matches its initializer. The flags are independent: nothing here
 * links one to another or checks them, so enforcing them is left to the code that reads an
 * instance.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class SandoghAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست صندوق ها")]
        public bool Sandogh_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن صندوق جدید")]
        public bool Sandogh_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف صندوق های موجود")]
        public bool Sandogh_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش صندوق های موجود")]
        public bool Sandogh_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده گزارش گردش عملکرد صندوق")]
        public bool Sandogh_SeeGardesh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ گزارش گردش عملکرد صندوق")]
        public bool Sandogh_PrintGardesh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده موجودی صندوق ها")]
        public bool Sandogh_SeeMojodi { get; set; } = true;
    }
}

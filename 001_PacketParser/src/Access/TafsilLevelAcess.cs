/*
 * Holds four independent boolean flags for the TafsilLevel_ operations, each true on construction
 * to match its DefaultValue. The label attribute is written with its namespace in full because
 * this file imports only System.ComponentModel.
 */
using System.ComponentModel;

namespace PacketParser.Access
{
    public class TafsilLevelAcess
    {
        [DefaultValue(true)]
        [PersianNameAttribute.PersianName("مشاهده گروه تفصیلی")]
        public bool TafsilLevel_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianNameAttribute.PersianName("افزودن  گروه تفصیلی")]
        public bool TafsilLevel_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianNameAttribute.PersianName("حذف  گروه تفصیلی")]
        public bool TafsilLevel_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianNameAttribute.PersianName("ویرایش  گروه تفصیلی")]
        public bool TafsilLevel_Upadte { get; set; } = true;

    }
}

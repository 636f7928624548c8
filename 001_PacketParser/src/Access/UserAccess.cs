/*
 * Holds independent boolean flags for the User_ operations, each true on construction to match its
 * DefaultValue. User_Access, which covers setting users' access levels, is separate from
 * User_Update, so permission to edit users does not include it.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class UserAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست کاربران")]
        public bool User_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن کاربر جدید")]
        public bool User_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف کاربران")]
        public bool User_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش کاربران")]
        public bool User_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تعیین سطح دسترسی کاربران")]
        public bool User_Access { get; set; } = true;
    }
}

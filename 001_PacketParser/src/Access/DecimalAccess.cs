/*
 * Holds one flag, DecimalList, which starts true and has only a Persian label.
 */
using PersianNameAttribute;

namespace PacketParser.Access
{
    public class DecimalAccess
    {
        [PersianName("لیست ارزها")]
        public bool DecimalList { get; set; } = true;
    }
}

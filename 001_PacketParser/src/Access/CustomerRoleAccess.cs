/*
 * Holds the role permission switches: list, insert, update and delete. Each property carries a
 * PersianName label and starts as true.
 */
using System.ComponentModel;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Access
{
    public class CustomerRoleAccess
    {
        /// <summary>
        /// Role_ShowForm has no DefaultValue attribute, unlike the other three, although its
        /// initializer is also true.
        /// </summary>
        [PersianName("مشاهده لیست نقش های اشخاص")]
        public bool Role_ShowForm { get; set; } = true;
        [PersianName("تعریف نقش جدید")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Role_Insert { get; set; }=true;
        [PersianName("ویرایش نقش")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Role_Update { get; set; } = true;

        [PersianName("حذف نقش")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Role_Delete { get; set; } = true;
    }
}

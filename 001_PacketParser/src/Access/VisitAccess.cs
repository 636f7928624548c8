/*
 * Permission switches for visit tours, one for creating a tour and one for listing them. Both
 * carry a PersianName label and are allowed by default.
 */
using System.ComponentModel;
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Access
{
    public class VisitAccess
    {
        [PersianName("تعریف تور ویزیت")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Visit_Insert { get; set; } = true;

        [PersianName("لیست  تور ویزیت")]
        [System.ComponentModel.DefaultValue(true)]
        public bool Visit_List { get; set; } = true;
    }
}

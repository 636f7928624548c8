/*
 * Short-backed transfer kinds numbered implicitly from None (0) to Poss (6), with Card 1,
 * InternalHavale 2, Paya_Personal 3, Paya_Group 4 and Satna 5; None is the value of an unset
 * field.
 */
namespace PacketParser.Entities
{
    public enum EnWageType : short
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        None,
        [PersianNameAttribute.PersianName("کارت به کارت")]
        Card,
        [PersianNameAttribute.PersianName("حواله درون بانکی")]
        InternalHavale,
        [PersianNameAttribute.PersianName("انتقال وجه پایا (شخصی)")]
        Paya_Personal,
        [PersianNameAttribute.PersianName("انتقال وجه پایا (گروهی)")]
        Paya_Group,
        [PersianNameAttribute.PersianName("انتقال وجه ساتنا")]
        Satna,
        [PersianNameAttribute.PersianName("کارتخوان")]
        Poss
    }
}

/*
 * Tax bill setting backed by int: disabled 0, not configured 1, then types one to three at 2 to 4,
 * so each type's value is its number plus one.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnTaxBillType : int
    {
        [PersianName("غیرفعال")]
        Disable=0,
        [PersianName("بدون تنظیم")]
        None=1,
        [PersianName("نوع اول")]
        TypeOne=2,
        [PersianName("نوع دوم")]
        TypeTwo=3,
        [PersianName("نوع سوم")]
        TypeThree=4
    }
}

/*
 * Discount kinds as short: percentage (0, the default), fixed on the basket (1) and fixed per
 * product (2).
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnDiscountType : short
    {
        [PersianName("درصدی")]
        Percent = 0,

        [PersianName("ثابت سبد خرید")]
        CardFixed = 1,

        [PersianName("ثابت محصول ")]
        ProductFixed = 2,
    }

  

}

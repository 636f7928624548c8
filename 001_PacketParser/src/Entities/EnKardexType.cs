/*
 * Product filters as int values 0 to 7. Per their labels these are all products, products with a
 * balance, non-negative balance, below the order point, negative balance, negative during
 * turnover, no entry into a depot, and no exit from one.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{

    public enum EnKardexType
    {
        [PersianName("کلیه کالاها")]
        AllProduct = 0,

        [PersianName("کالاهای مانده دار")]
        ProductWithBallance = 1,

        [PersianName("کالا با مانده غیرمنفی")]
        ProductWithPositiveBalance = 2,

        [PersianName("کالاهای زیرنقطه سفارش")]
        ProductWithLessThanOrderPoint = 3,

        [PersianName("کالاها با مانده منفی")]
        ProductWithNegativeBallance = 4,

        [PersianName("کالاهایی که در گردش دارای مانده منفی هستند")]
        ProductWithNegativeBallanceInTour = 5,

        [PersianName("کالاهایی که ورود به انبار ندارند")]
        ProductsThatsNotEnteredInDepot = 6,

        [PersianName("کالاهایی که خروج از انبار ندارند")]
        ProductThatsNotExitedFromDepot = 7,
    }
}

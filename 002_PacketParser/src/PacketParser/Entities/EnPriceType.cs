/*
 * Selects a price source as an int with a Persian label; none = 0 is the default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPriceType : int
    {
        [PersianName("پیش فرض")]
        none = 0,
        /// <summary>
        /// Sale levels match their number, since sellN has value N; for example, sell3 is 3.
        /// </summary>
        [PersianName("سطح فروش یک")]
        sell1 = 1,
        [PersianName("سطح فروش دو")]
        sell2 = 2,
        [PersianName("سطح فروش سه")]
        sell3 = 3,
        [PersianName("سطح فروش چهار")]
        sell4 = 4,
        [PersianName("سطح فروش پنج")]
        sell5 = 5,
        [PersianName("سطح فروش شیش")]
        sell6 = 6,
        [PersianName("سطح فروش هفت")]
        sell7 = 7,
        [PersianName("سطح فروش هشت")]
        sell8 = 8,
        /// <summary>
        /// LastSellToAll through BuyLastFromCus take 9–12, between the sale levels and the opening
        /// price.
        /// </summary>
        [PersianName("آخرین فروش به تمام مشتریان")]
        LastSellToAll = 9,
        [PersianName("آخرین فروش به این مشتری")]
        LastSellToCus = 10,
        [PersianName("آخرین خرید از همه مشتریان")]
        BuyLastFromAll = 11,
        [PersianName("آخرین خرید از مشتری")]
        BuyLastFromCus = 12,
        [PersianName("فی ابتدای دوره")]
        Avale2re = 13,
        [PersianName("میانگین خرید")]
        BuyAverage = 14,
        /// <summary>
        /// Purchase levels start at 15, so BuyN is N + 14; for example, Buy2 is 16.
        /// </summary>
        [PersianName("سطح خرید یک")]
        Buy1 = 15,
        [PersianName("سطح خرید دو")]
        Buy2 = 16,
        [PersianName("سطح خرید سه")]
        Buy3 = 17,
        [PersianName("ثبت شده در آخرین ویرایش")]
        CurrentSaved = 18,
    }
}

using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPriceType : short
    {
        [PersianName("بدون تغییر")]
        none = 000,

        [PersianName("سطح فروش یک")]
        sell1 = 001,//Sell1

        [PersianName("سطح فروش دو")]
        sell2 = 002,//Sell2

        [PersianName("سطح فروش سه")]
        sell3 = 003,//Sell3

        [PersianName("سطح فروش چهار")]
        sell4 = 004,//Sell4

        [PersianName("سطح فروش پنج")]
        sell5 = 005,//Sell5

        [PersianName("سطح فروش شش")]
        sell6 = 006,//Sell6

        [PersianName("سطح فروش هفت")]
        sell7 = 007,//Sell7

        [PersianName("سطح فروش هشت")]
        sell8 = 008,//Sell8

        [PersianName("آخرین فروش به تمام مشتریان")]
        LastSellToAll = 009,//LastSaleToAll

        [PersianName("آخرین فروش به این مشتری")]
        LastSellToCus = 010,

        [PersianName("آخرین خرید از همه مشتریان")]
        BuyLastFromAll = 011,

        [PersianName("آخرین خرید از مشتری")]
        BuyLastFromCus = 012,

        [PersianName("فی ابتدای دوره")]
        Avale2re = 013,

        [PersianName("میانگین خرید")]
        BuyAverage = 014,

        [PersianName("سطح خرید یک")]
        Buy1 = 015,

        [PersianName("سطح خرید دو")]
        Buy2 = 016,

        [PersianName("سطح خرید سه")]
        Buy3 = 017,

        [PersianName("آخرین خرید")]
        BuyLast = 019,

        [PersianName("ثبت شده در آخرین ویرایش")]
        CurrentSaved = 018,//Current Product Saved Price

        [PersianName("قیمت مصرف کننده")]
        Regular = 020,//Current Regular Customer price
      
    }

    /*
    0:       None
    1:        level 1
    2:        level 2
    3:        level 3
    4:        level 4
    5:        level 5
    6:        level 6
    7:        level 7
    8:        level 8
    9:        Last Sale To All
    10:       Last Sale To Customer
    11:       Last Buy To All
    12:       Last Buy To Supplier

    */
}

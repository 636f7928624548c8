/*
 * Int codes with 2 unused: PrdGroup is 0 and PrdUnit 1, then Customer through ProductVariation
 * take 3 to 5.
 */
namespace PacketParser.Entities
{
    public enum WooEntityType
    {
        [PersianName("گروه کالا")]
        PrdGroup = 0,
        [PersianName("واحد کالا")]
        PrdUnit = 1,
        [PersianName("شخص")]
        Customer = 3,
        [PersianName("فاکتور")]
        Order = 4,
        [PersianName("کالاهای مرتبط")]
        ProductVariation = 5
    }
}

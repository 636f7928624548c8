/*
 * Names the kinds of shop entities, from product group at 0 to product type at 6, each with a
 * Persian display name.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Values are set explicitly, so reordering members leaves every number unchanged. Changing a
    /// number alters which member an already converted value maps to.
    /// </summary>
    public enum WooEntityType
    {
        /// <summary>گروه کالا</summary>
        [PersianName("گروه کالا")]
        PrdGroup = 0,
        /// <summary>واحد کالا</summary>
        [PersianName("واحد کالا")]
        PrdUnit = 1,
        /// <summary>کالا</summary>
        [PersianName("کالا")]
        Product = 2,
        /// <summary>شخص</summary>
        [PersianName("شخص")]
        Customer = 3,
        /// <summary>فاکتور</summary>
        [PersianName("فاکتور")]
        Order = 4,
        /// <summary>کالاهای مرتبط</summary>
        [PersianName("کالاهای مرتبط")]
        ProductVariation = 5,
        /// <summary>شناسنامه کالا</summary>
        [PersianName("شناسنامه کالا")]
        ProductType = 6,
    }
}

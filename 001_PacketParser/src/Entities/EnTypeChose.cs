/*
 * Short-backed choice among five gift or discount modes with explicit values 0 through 4, so the
 * stored numbers stay fixed even if members are reordered or one is inserted between them.
 */
namespace PacketParser.Entities
{
    public enum EnTypeChose : short
    {
        [PersianNameAttribute.PersianName("برای همه کالاها ،هدیه ثابت")]
        ForAllOneGift = 0,
        [PersianNameAttribute.PersianName("برای هر کالا ،هدیه خاص")]
        ForEachProductSpecialGift = 1,
        [PersianNameAttribute.PersianName("انتخاب هدیه به عهده خریدار")]
        SelectGiftByCustomer = 2,
        [PersianNameAttribute.PersianName("درصد تخفیف")]
        PercentDiscount = 3,
        [PersianNameAttribute.PersianName("مبلغ تخفیف")]
        AmountDiscount = 4
    }
}

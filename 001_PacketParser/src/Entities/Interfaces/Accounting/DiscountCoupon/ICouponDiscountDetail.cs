/*
 * Detail row tied to a master through IHasMasterGuid, giving AmountCoupon with its EnDiscountType,
 * MinBuy and MaxBuy bounds, MinDiscountPrice and MaxDiscountPrice bounds, and a nullable GiftGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.DiscountCoupon
{
    public interface ICouponDiscountDetail : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid
    {
        decimal AmountCoupon { get; set; }
        EnDiscountType EnDiscountType { get; set; }
        decimal MinBuy { get; set; }
        decimal MaxBuy { get; set; }
        decimal MinDiscountPrice { get; set; }
        decimal MaxDiscountPrice { get; set; }
        Guid? GiftGuid { get; set; }
    }
}

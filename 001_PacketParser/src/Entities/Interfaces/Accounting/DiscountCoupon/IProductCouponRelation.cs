using System;

namespace PacketParser.Entities.Interfaces.Accounting.DiscountCoupon
{
    /// <summary>
    /// Links a product to a discount-coupon detail. Members as implemented by WebProductCouponRelation.
    /// </summary>
    public interface IProductCouponRelation
    {
        Guid ProductGuid { get; set; }
        Guid DiscountCouponDetailGuid { get; set; }
        decimal Quantity { get; set; }
        EnDiscountCoupon Type { get; set; }
    }
}

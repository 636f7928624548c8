using System;

namespace PacketParser.Entities.Interfaces.Accounting.DiscountCoupon
{
    /// <summary>
    /// Links a customer to a discount-coupon detail. Members as implemented by WebCustomerCouponRelation.
    /// </summary>
    public interface ICustomerCouponRelation
    {
        Guid CustomerGuid { get; set; }
        Guid DiscountCouponDetailGuid { get; set; }
        EnDiscountCoupon Type { get; set; }
    }
}

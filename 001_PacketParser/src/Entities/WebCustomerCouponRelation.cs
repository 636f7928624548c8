/*
 * Data holder linking a customer Guid to a discount coupon detail Guid, tagged with an
 * EnDiscountCoupon type.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting.DiscountCoupon;

namespace PacketParser.Entities
{
    public class WebCustomerCouponRelation : ICustomerCouponRelation
    {
        public Guid CustomerGuid { get; set; }

        public Guid DiscountCouponDetailGuid { get; set; }
        public EnDiscountCoupon Type { get; set; }
    }
}

/*
 * Data holder linking a product Guid to a discount coupon detail Guid, with a decimal Quantity and
 * an EnDiscountCoupon type.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting.DiscountCoupon;

namespace PacketParser.Entities
{
   
    public class WebProductCouponRelation : IProductCouponRelation
    {

        public Guid ProductGuid { get; set; }
        public Guid DiscountCouponDetailGuid { get; set; }
        public decimal Quantity { get; set; }
        public EnDiscountCoupon Type { get; set; }
    }
}

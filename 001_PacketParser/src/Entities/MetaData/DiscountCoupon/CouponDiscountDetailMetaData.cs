/*
 * Holds six GUID lists for a coupon discount detail: customers, products and product units, each
 * paired with a matching Block list.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.MetaData.DiscountCoupon
{
    public class CouponDiscountDetailMetaData
    {
        public List<Guid> ListCustomers { get; set; }
        public List<Guid> ListCustomerBlock { get; set; }
        public List<Guid> ListProduct { get; set; }
        public List<Guid> ListProductBlock { get; set; }
        public List<Guid> ListUnitProduct { get; set; }
        public List<Guid> ListunitProductBlock { get; set; }
    }
}

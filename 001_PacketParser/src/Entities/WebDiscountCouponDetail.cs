/*
 * Data holder for one rule of a discount coupon: amount and EnDiscountType, buy and discount
 * bounds, an optional gift Guid, minimum order thresholds, and product and customer include and
 * exclude lists. MasterGuid comes from IHasMasterGuid, and the relation lists stay null unless
 * assigned.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.DiscountCoupon;

namespace PacketParser.Entities
{
    public class WebDiscountCouponDetail : ICouponDiscountDetail, IHasMasterGuid
    {

        public decimal AmountCoupon { get; set; }
        public EnDiscountType EnDiscountType { get; set; }
        public decimal MinBuy { get; set; }
        public decimal MaxBuy { get; set; }
        public decimal MinDiscountPrice { get; set; }
        public decimal MaxDiscountPrice { get; set; }
        /// <summary>
        /// Nullable, so a detail may carry no gift Guid at all.
        /// </summary>
        public Guid? GiftGuid { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        public Guid MasterGuid { get; set; }
        public decimal MinQuantityInOrder { get; set; }
        public decimal MinOrderAghlam { get; set; }
        public List<WebProductCouponRelation> ListProductContains { get; set; }
        public List<WebProductCouponRelation> ListProductNotContains { get; set; }
        public List<WebCustomerCouponRelation> ListCustomerContains { get; set; }
        public List<WebCustomerCouponRelation> ListCustomerNotContains { get; set; }
    }
}

/*
 * Criteria for a coupon search by code and date range, with Status starting true.
 */
namespace PacketParser.Filters.CouponDiscount
{
    using System;


    public class CouponFilter
    {
        public bool? Status { get; set; } = true;
        /// <summary>
        /// CouponCode has no initializer, so it is null until assigned.
        /// </summary>
        public string CouponCode { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
    }
}

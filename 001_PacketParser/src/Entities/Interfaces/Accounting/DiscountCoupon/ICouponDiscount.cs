/*
 * Discount coupon keyed by CouponCode, with nullable DateFrom and DateTo, a SingleUse flag,
 * overall and per-user use counts, and a CashierGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.DiscountCoupon
{
    public interface ICouponDiscount : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string CouponCode { get; set; }
        DateTime? DateFrom { get; set; }
        DateTime? DateTo { get; set; }
        bool SingleUse { get; set; }
        int CountCouponUse { get; set; }
        int CountCouponUseForUser { get; set; }
        Guid CashierGuid { get; set; }
    }
}

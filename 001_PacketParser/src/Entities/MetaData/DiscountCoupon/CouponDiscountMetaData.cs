/*
 * Declares CouponDiscountMetaData, an empty class with no members.
 */
namespace PacketParser.Entities.MetaData.DiscountCoupon
{
    public class CouponDiscountMetaData
    {
    }
}

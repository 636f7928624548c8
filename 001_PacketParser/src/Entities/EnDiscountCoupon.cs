namespace PacketParser.Entities
{
    /// <summary>
    /// The kind of a customer or product link to a discount coupon. The code names no member;
    /// values arrive as numbers from the server.
    /// </summary>
    public enum EnDiscountCoupon : short
    {
    }
}

/*
 * Options for joining an order: ChangeDiscount and ChangeVisitor start true,
 * ClearCurrentOrderItems starts false, and PriceType reads its enum default when unset.
 */
namespace PacketParser.Filters.Configs
{
    using Entities;
    public class OrderJoinConfig
    {

        public WebOrder? Order { get; set; }
        public bool ChangeDiscount { get; set; } = true;
        public bool ChangeVisitor { get; set; } = true;
        public bool ClearCurrentOrderItems { get; set; }
        public EnPriceType PriceType { get; set; }

    }
}

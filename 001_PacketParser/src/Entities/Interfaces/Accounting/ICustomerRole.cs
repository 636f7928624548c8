/*
 * Contract for a customer role, pairing a WordPress name and a display name with an EnPriceType.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICustomerRole : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string WordPressName { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        EnPriceType PriceType { get; set; }
    }
}

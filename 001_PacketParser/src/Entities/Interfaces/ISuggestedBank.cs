/*
 * Suggested bank account given as ShobeCode, AccountNo and BankName text.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface ISuggestedBank : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string ShobeCode { get; set; }
        string AccountNo { get; set; }
        string BankName { get; set; }
    }
}

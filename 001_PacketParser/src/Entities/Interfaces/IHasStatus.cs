/*
 * Get-only Status. IFareOrderCredit extends it and declares Status with a setter.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasStatus
    {
        bool Status { get; }
    }
}

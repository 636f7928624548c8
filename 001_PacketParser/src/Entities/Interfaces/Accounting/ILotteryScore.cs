/*
 * Contract for a score linked to an order (OrderGuid) for a tafsil and cashier, with a
 * LotteryStatus and an ExpirationDate. Score is a decimal, so fractional scores are allowed.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ILotteryScore : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid OrderGuid { get; set; }
        DateTime DateM { get; set; }
        Guid TafsilGuid { get; set; }
        Guid CashierGuid { get; set; }
        decimal Score { get; set; }
        string Description { get; set; }
        LotteryStatus Status { get; set; }
        DateTime ExpirationDate { get; set; }
    }
}

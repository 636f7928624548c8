/*
 * Contract for a lottery entry of a tafsil made by a cashier, with a LotteryStatus. PardakhtGuid
 * is nullable, so null means no linked record.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ILottery : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid TafsilGuid { get; set; }
        Guid CashierGuid { get; set; }
        Guid? PardakhtGuid { get; set; }
        DateTime DateM { get; set; }
        LotteryStatus Status { get; set; }
        string Description { get; set; }
    }
}

/*
 * Receipt header holding CustomerGuid, OrderGuid, DateM, Number, PepolCount, Discount, Description
 * and a nullable PresenterGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Hotel
{
    public interface IRecept : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Description { get; set; }
        int Number { get; set; }
        decimal Discount { get; set; }
        Guid CustomerGuid { get; set; }
        /// <summary>
        /// Penalty is getter-only here, so implementations supply it and callers can't assign it
        /// through this interface.
        /// </summary>
        decimal Penalty { get; }

        int PepolCount { get; set; }
        Guid OrderGuid { get; set; }
        DateTime DateM { get; set; }

        Guid? PresenterGuid { get; set; }
    }
}

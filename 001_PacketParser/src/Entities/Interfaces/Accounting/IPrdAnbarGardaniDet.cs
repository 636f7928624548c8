/*
 * Row under a MasterGuid giving a PrdGuid and DptGuid with QtKasr and QtEzafe quantities at one
 * UnitPrice, plus a nullable QtRealAmount.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdAnbarGardaniDet : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid MasterGuid { get; set; }
        Guid PrdGuid { get; set; }
        Guid DptGuid { get; set; }
        decimal QtKasr { get; set; }
        decimal QtEzafe { get; set; }
        decimal UnitPrice { get; set; }
        /// <summary>
        /// KasrSum and EzafeSum have only getters, so implementations supply these values.
        /// </summary>
        decimal KasrSum { get; }
        decimal EzafeSum { get; }
        decimal? QtRealAmount { get; set; }
    }
}

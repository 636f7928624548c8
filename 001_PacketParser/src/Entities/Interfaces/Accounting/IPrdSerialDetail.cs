/*
 * Row tied to a master through IHasMasterGuid, linking a DetailGuid of the given Document AsType,
 * with an IsVorod flag and an Int16 Ordinal.
 */
using System;
using PacketParser.Entities.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdSerialDetail : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid
    {
        Guid DetailGuid { get; set; }
        Document AsType { get; set; }
        bool IsVorod { get; set; }
        Int16 Ordinal { get; set; }
    }
}

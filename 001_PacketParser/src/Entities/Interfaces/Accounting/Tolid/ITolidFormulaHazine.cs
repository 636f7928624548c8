/*
 * Formula cost row holding a required MoeinGuid, an optional TafsilGuid, a price, description and
 * HazineType.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Tolid
{
    public interface ITolidFormulaHazine : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid
    {
        Guid MoeinGuid { get; set; }
        Guid? TafsilGuid { get; set; }
        decimal Price { get; set; }
        string Description { get; set; }
        HazineType Type { get; set; }
    }
}

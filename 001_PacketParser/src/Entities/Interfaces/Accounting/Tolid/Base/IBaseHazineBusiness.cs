/*
 * Row contract pairing settable references (a required MoeinGuid and an optional TafsilGuid),
 * price, description and HazineType with read-only codes, names and TypeName.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Tolid.Base
{
    public interface IBaseHazineBusiness : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid
    {
        Guid MoeinGuid { get; set; }
        Guid? TafsilGuid { get; set; }
        decimal Price { get; set; }
        string Description { get; set; }
        HazineType Type { get; set; }
        long MoeinCode { get; }
        string MoeinName { get; }
        /// <summary>
        /// TafsilCode is a plain long even though TafsilGuid may be null, so implementers must pick
        /// a value for the missing case.
        /// </summary>
        long TafsilCode { get; }
        string TafsilName { get; }
        string TypeName { get; }
    }
}

/*
 * Output row of a master record, settable in full, that can also point back to a formula through
 * ITolidFormulaRelation.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Tolid
{
    public interface ITolidExport : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid, ITolidFormulaRelation
    {
        Guid ProductGuid { get; set; }
        Guid DepotGuid { get; set; }
        decimal Quantity { get; set; }
        Guid? V2Guid { get; set; }
        string Description { get; set; }
        decimal Price { get; set; }
        string Serial { get; set; }
        /// <summary>
        /// V2Qt and V2Price are nullable, so a row with no V2 values carries null rather than zero.
        /// </summary>
        decimal? V2Qt { get; set; }
        decimal? V2Price { get; set; }
    }
}

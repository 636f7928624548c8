/*
 * Plain record for IFareOrderCredit, with its own Guid, TafsilGuid and MoeinGuid with their names
 * and code, a view order, a status and a modified time; there are no initializers, so each
 * property starts at its type default.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
#nullable enable
namespace PacketParser.Entities
{
    public class WebFareOrderCredit: IFareOrderCredit
    {
        #region IHasGuid
        public Guid Guid { get; set; }
        #endregion

        #region IHasJustGuid
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        #endregion

        #region IHasStatus
        public bool Status { get; set; }
        #endregion
        public int ViewOrder { get; set; }
        public string? TafsilName { get; set; }
        public long TafsilCode { get; set; }
        public string? MoeinName { get; set; }
        #region IHasModified
        public DateTime Modified { get; set; }
        #endregion
    }
}

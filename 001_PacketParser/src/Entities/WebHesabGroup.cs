/*
 * Plain record for IHesabGroup, with a Guid, name, code, TypeGuid, status, a count, a decimal sum
 * and a modified time. It has no logic or initializers, so each value starts at its type default.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
namespace PacketParser.Entities
{
    public class WebHesabGroup: IHesabGroup
    {
        #region IHasGuid
        public Guid Guid { get; set; }
        #endregion
        #region IHasName
        public string? Name { get; set; }
        #endregion
        #region IHasCode
        public string? Code { get; set; }
        #endregion
        #region IHasSumAndCount
        public Guid TypeGuid { get; set; }
        #endregion
        #region IHasStatus
        public bool Status { get; set; }
        #endregion
        public int Count { get; set; }
        public decimal Sum { get; set; }
        #region IHasModified
        public DateTime Modified { get; set; }
        #endregion
    }
}

/*
 * Record holding a long LKSerial and a TafsilGuid with start and expire dates, package and type
 * enums, feature flags, short counts and failure details; it has no Guid of its own.
 */
using System;

namespace PacketParser.Entities.Interfaces.Department
{
    public interface ILkInfo : IHasModified, IHasStatus
    {
        AccountingPackage AccountingPackage { get; set; }
        ENCode TypeAccounting { get; set; }
        HozoorPackage HozoorType { get; set; }
        long LKSerial { get; set; }
        Guid TafsilGuid { get; set; }
        DateTime ExpireDate { get; set; }
        DateTime StartDate { get; set; }
        string Description { get; set; }
        bool Tolid { get; set; }
        bool BarCode { get; set; }
        bool Scale { get; set; }
        bool SpecialAccountingPackage { get; set; }
        TypeHozor Hozor_Hoghogh { get; set; }
        short ScaleCount { get; set; }
        short MaxActivationDays { get; set; }
        short Net_Accounting { get; set; }
        short Net_Hozor { get; set; }
        short Net_Scales { get; set; }
        bool CallerID { get; set; }
        /// <summary>
        /// FailedDate is nullable, and IsFailed is get-only, so it cannot be set through this
        /// contract.
        /// </summary>
        DateTime? FailedDate { get; set; }
        string FailedDescription { get; set; }
        bool IsFailed { get; }
        /// <summary>
        /// ExpireDateSh is a read-only string beside the settable ExpireDate DateTime.
        /// </summary>
        string ExpireDateSh { get; }
        DateTime? DisableActivationCodeDate { get; set; }
    }
}

/*
 * Declares the properties of one pay-slip line: its Debit and Credit amounts, the account codes it
 * posts under, a Formula text, and flags such as IsDecrease, Taxable, Insurance and
 * DisableCompute.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    /// <summary>
    /// One line of a pay slip. Members as implemented by WebAttFishDetail.
    /// </summary>
    public interface IAttFishDetail
    {
        int HesabId { get; set; }
        decimal Debit { get; set; }
        decimal Credit { get; set; }
        decimal TmpValue { get; set; }
        string Description { get; set; }
        short TypeAccount { get; set; }
        short Type { get; set; }
        string Name { get; set; }
        bool IsDecrease { get; set; }
        string Formula { get; set; }
        int Privilege { get; set; }
        /// <summary>
        /// TotalPayable and RemainingBeforeBill are plain decimals, and the interface sets no rule
        /// that ties them to Debit or Credit.
        /// </summary>
        decimal TotalPayable { get; set; }
        decimal RemainingBeforeBill { get; set; }
        DateTime StartMounthPayM { get; set; }
        long CodeMoein { get; set; }
        long CodeTafsil { get; set; }
        bool Taxable { get; set; }
        bool Insurance { get; set; }
        bool DisableCompute { get; set; }
    }
}

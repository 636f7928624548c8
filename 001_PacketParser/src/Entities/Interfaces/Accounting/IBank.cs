/*
 * Contract for a bank record that takes identity, modification time and status from the shared
 * IHas* interfaces and adds account, contact and connection fields. IsPos sits beside PortName,
 * ConnectionType, PortSpeed and PosMultiplier, while the Darande* and V* strings are free text
 * with no format enforced by this contract.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IBank : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        bool IsPos { get; set; }
        /// <summary>
        /// Code is a long here, while IHazine uses a string code and IKol an int one, so codes
        /// cannot be copied between these records without conversion.
        /// </summary>
        long Code { get; set; }
        string Name { get; set; }
        string Shobe { get; set; }
        string ShobeCode { get; set; }
        string HesabNo { get; set; }
        string HesabType { get; set; }
        string Tel1 { get; set; }
        string Tel2 { get; set; }
        string Fax { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        bool Manfi { get; set; }
        string DarandeName { get; set; }
        string DarandeTel { get; set; }
        string DarandeADD { get; set; }
        string VName { get; set; }
        string VFName { get; set; }
        string VShenas { get; set; }
        string VMeli { get; set; }
        string VPosti { get; set; }
        string VTel { get; set; }
        string VAdd { get; set; }
        string ParentFullCode { get; set; }
        string PortName { get; set; }
        EnumConnectionType ConnectionType { get; set; }
        long PortSpeed { get; set; }
        /// <summary>
        /// PosMultiplier is a double, unlike the decimal amounts in these contracts, so any amount
        /// multiplied by it picks up binary floating-point rounding.
        /// </summary>
        double PosMultiplier { get; set; }
        Guid TafsilGroupGuid { get; set; }
    }
}

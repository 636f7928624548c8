/*
 * Contract for a record in a required TafsilGroupGuid with Name, Int64 Code, a HesabType HType,
 * DateM, System and IsSpecial flags, a SerializedData string, a decimal SumAghsat and an int
 * Version.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsil : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        Int64 Code { get; set; }
        string Description { get; set; }
        bool System { get; set; }
        Guid TafsilGroupGuid { get; set; }
        HesabType HType { get; set; }
        DateTime DateM { get; set; }
        string SerializedData { get; set; }
        decimal SumAghsat { get; set; }
        int Version { get; set; }
        bool IsSpecial { get; set; }
    }
}

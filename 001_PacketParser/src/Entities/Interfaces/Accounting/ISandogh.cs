/*
 * Contract for a record with an Int64 Code, Name, Description, a Manfi flag and a required
 * TafsilGroupGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ISandogh : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Int64 Code { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        bool Manfi { get; set; }
        Guid TafsilGroupGuid { get; set; }
    }
}

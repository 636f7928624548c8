/*
 * Named selection with Code, Title, a nullable Int16 Type, a UGuid and a Description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsilSelected : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Code { get; set; }
        string Title { get; set; }
        Int16? Type { get; set; }
        Guid UGuid { get; set; }
        string Description { get; set; }
    }
}

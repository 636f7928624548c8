/*
 * Named selection with Code, Title, a nullable Int16 Type, a UserGuid and a Description.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdSelected : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Code { get; set; }
        string Title { get; set; }
        Int16? Type { get; set; }
        Guid UserGuid { get; set; }
        string Description { get; set; }
    }
}

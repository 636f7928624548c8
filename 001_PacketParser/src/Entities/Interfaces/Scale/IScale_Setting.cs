/*
 * Declares a name/value setting kept as strings and scoped to a user by UserGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Scale;

public interface IScale_Setting : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
{
    public string Name { get; set; }
    
    public string Val { get; set; }
    
    public Guid UserGuid { get; set; }
}

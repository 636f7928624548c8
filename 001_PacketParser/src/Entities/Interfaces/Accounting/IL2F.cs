/*
 * Contract adding two settable name strings and a boolean flag to IHasGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IL2F : IHasGuid
    {
        string LName { get; set; }
        string FName { get; set; }
        Boolean Status { get; set; }
    }
}

/*
 * Settable Modified timestamp. Its time zone is not fixed by this contract.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IHasModified
    {
        DateTime Modified { get; set; }
    }
}

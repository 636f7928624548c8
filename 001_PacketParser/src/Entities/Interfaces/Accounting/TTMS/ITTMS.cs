/*
 * Contract for a record with a FilePath, DateM, an EnSeason Priod, an Int16 Year and an Int16
 * State.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.TTMS
{
    public interface ITTMS : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string FilePath { get; set; }
        DateTime DateM { get; set; }
        EnSeason Priod { get; set; }
        Int16 Year { get; set; }
        Int16 State { get; set; }

    }
}

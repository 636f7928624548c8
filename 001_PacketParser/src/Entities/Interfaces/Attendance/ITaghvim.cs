/*
 * Dated entry with Monasebat and description text and an STRasmi flag, declaring its own Modified
 * DateTime instead of inheriting IHasModified.
 */
using System;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface ITaghvim : IHasJustGuid, IHasStatus
    {
        DateTime DateM { get; set; }
        string Monasebat { get; set; }
        string Description { get; set; }
        bool STRasmi { get; set; }
        DateTime Modified { get; set; }
    }
}

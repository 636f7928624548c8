/*
 * Time entry linked through ParentId; DayOfWeek is System.DayOfWeek, Sunday 0 to Saturday 6, and
 * Time has no setter.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public interface IBackupTime : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid ParentId { get; set; }
        DayOfWeek DayOfWeek { get; set; }
        DateTime DateTime { get; set; }

        TimeSpan Time { get; }
    }
}

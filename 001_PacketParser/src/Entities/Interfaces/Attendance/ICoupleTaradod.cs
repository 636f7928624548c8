/*
 * Record for one person and device on a date, with three System.Drawing colours, a list of
 * StatuseTaradodEnumType values and a TypeTaradodEnumType; ContextGuid is a string and no Guid
 * interface is inherited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PacketParser.Attendance;
using PacketParser.Entities.Attendance;

namespace PacketParser.Entities.Interfaces.Attendance
{
    public interface ICoupleTaradod
    {
        Color BackColorOfCell { get; set; }
        Color ColorKh { get; set; }
        Color ColorV { get; set; }
        string ContextGuid { get; set; }
        DateTime DateM { get; set; }
        int DeviceNo { get; set; }
        /// <summary>
        /// IsEnteghaliTaradod, IsTaradodVirtual, KTime and VTime are get-only here, so callers can
        /// read them but not assign them through this contract.
        /// </summary>
        bool IsEnteghaliTaradod { get; }
        bool IsTaradodVirtual { get; }
        string KTime { get; }
        int PersonId { get; set; }
        int PersonNo { get; set; }
        List<StatuseTaradodEnumType> StatuseTaradodLst { get; set; }
        TypeTaradodEnumType TypeTaradod { get; set; }
        string VTime { get; }
    }
}

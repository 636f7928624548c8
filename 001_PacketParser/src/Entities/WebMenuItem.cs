/*
 * Holds one menu entry: its EnMenuItemType, a TypeGuid, an Ordinal position, status, Modified, and
 * Guid plus MasterGuid links, with no validation.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Global;
using System;

namespace PacketParser.Entities
{
    public class WebMenuItem : IMenuItem
    {
        #region Props
        public EnMenuItemType Type { get; set; }
        public Guid TypeGuid { get; set; }
        public int Ordinal { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        public Guid MasterGuid { get; set; }
        #endregion
    }
}

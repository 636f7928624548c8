/*
 * Holds a menu's grid size in RowCount and ColumnCount, with title, description, type, status,
 * Modified and Guid; there is no validation or behaviour.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Global;
using System;

namespace PacketParser.Entities
{
    public class WebMenu : IMenu
    {
        #region Props
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        public EnMenuType Type { get; set; }
        #endregion
    }
}

/*
 * A note group with a Guid, a parent Guid, a name and a status. ParentGuid starts as Guid.Empty
 * rather than an unset value.
 */
using System;

using PacketParser.Entities.Interfaces.Accounting.Note;

namespace PacketParser.Entities
{
    /// <summary>
    /// گروه یادداشت ها
    /// </summary>
    public class WebNoteGroup : INoteGroup
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid ParentGuid { get; set; } = Guid.Empty;

        public string Name { get; set; }

        public bool Status { get; set; }
        
    }
}

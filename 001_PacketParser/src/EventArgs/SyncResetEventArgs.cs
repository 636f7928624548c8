/*
 * Payload naming an EntityPart and the items to reset in it, each one an Id and Guid pair;
 * ToString comes from the base class.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class SyncResetEventArgs : BaseEventArgs
    {
        public EntityPart EntityPart { get; set; }
        public List<SyncResetItem> SyncResetItems { get; set; }
    }

    public class SyncResetItem
    {
        public int Id { get; set; }
        public Guid Guid { get; set; }
    }
}

/*
 * Signals a finished sync for one entity part and partition.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs
{
    public class SyncDoneEventArgs : BaseEventArgs
    {
        public EntityPart SyncPart { get; set; }
        /// <summary>
        /// A public field rather than a property, yet Newtonsoft still includes it in the JSON from
        /// ToString.
        /// </summary>
        public int PartitionId;
        public override string ToString() => Json.ToStringJson(this);
    }
}

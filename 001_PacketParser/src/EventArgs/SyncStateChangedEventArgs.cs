/*
 * Describes a sync connection moving from one state to another, with the related Sync payload;
 * ToString renders it as JSON.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs
{
    public class SyncStateChangedEventArgs : BaseEventArgs
    {
        public ConnectionState PreviousState { get; set; }
        public ConnectionState NextState { get; set; }
        public Sync Payload { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}

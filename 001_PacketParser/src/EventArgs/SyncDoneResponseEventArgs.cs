using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// Server tell client that it must updates it SyncInfo. 
    /// </summary>
    public class SyncDoneResponseEventArgs : BaseEventArgs
    {
        public SyncInformation SyncInfo { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}

/*
 * Payload holding a Modified timestamp that ToString serializes to JSON.
 */
using System;

namespace PacketParser.EventArgs
{
    public class PrdAnbarRelationReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}

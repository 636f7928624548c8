/*
 * Payload with a RequestedUId and two dates, Date1 and Date2, all serialized by ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class GpsReadEventArgs : BaseEventArgs
    {
        public int RequestedUId { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}

/*
 * Read-event args carrying a Modified time, whose text form comes from ToStringJson rather than
 * the default type name.
 */
using System;

namespace PacketParser.EventArgs
{
    public class AghsatAshkhasReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public override string ToString()
        {
            return this.ToStringJson();
        }
    }
}

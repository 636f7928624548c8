/*
 * Extends the system-bearing event argument with a detail's Guid and its ordinal before and after
 * a change, all fixed at construction.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.EventArgs.Sanad
{
    public class OrdinalChangedEventArgs : DisposedEventArgs
    {
        public Guid DetailGuid { get; private set; }

        public int OldOrdinal { get; private set; }

        public int NewOrdinal { get; private set; }

        /// <summary>
        /// The system goes to the base constructor, which stores it.
        /// </summary>
        public OrdinalChangedEventArgs(int oldOrdinal, int newOrdinal, Guid detailGuid, EnSystem system) : base(system)
        {
            OldOrdinal = oldOrdinal;
            NewOrdinal = newOrdinal;
            DetailGuid = detailGuid;
        }
    }
}

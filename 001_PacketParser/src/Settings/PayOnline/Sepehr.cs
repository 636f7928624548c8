/*
 * Settings that count as valid only when GuidBank holds a non-empty Guid.
 */
using System;

namespace PacketParser.Settings.PayOnline
{
    public class Sepehr
    {
        public Guid GuidBank { get; set; } = Guid.Empty;
        public bool IsValid => this.GuidBank != Guid.Empty;
    }
}

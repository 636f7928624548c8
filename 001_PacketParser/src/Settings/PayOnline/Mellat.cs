/*
 * Holds one gateway's credentials. IsValid needs a non-empty GuidBank, a nonzero Terminal, and
 * UserName and Password different from "".
 */
using System;

namespace PacketParser.Settings.PayOnline
{
    public class Mellat
    {
        public int IdBank { get; set; }
        public Guid GuidBank { get; set; } = Guid.Empty;
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public long Terminal { get; set; } = 0;
        public bool IsValid => GuidBank != Guid.Empty && Terminal != 0 && UserName != "" && Password != "";
    }
}

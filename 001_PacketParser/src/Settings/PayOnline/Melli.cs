/*
 * Holds one gateway's credentials. IsValid needs a non-empty GuidBank, plus MerchantId, TerminalId
 * and Password each different from "". IdBank is never checked.
 */
using System;

namespace PacketParser.Settings.PayOnline
{
    public class Melli
    {
        public int IdBank { get; set; }
        public Guid GuidBank { get; set; } = Guid.Empty;
        public string MerchantId { get; set; } = "";
        public string TerminalId { get; set; } = "";
        public string Password { get; set; } = "";
        public bool IsValid => GuidBank != Guid.Empty && MerchantId != "" && TerminalId != "" && Password != "";
    }
}

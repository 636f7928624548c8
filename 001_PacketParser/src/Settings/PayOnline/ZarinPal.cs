/*
 * Holds one gateway's merchant data. Zarib always returns 10 and has no setter, and IsValid needs
 * a non-empty GuidBank and MerchantId.
 */
using System;

namespace PacketParser.Settings.PayOnline
{
    public class ZarinPal
    {
        public int IdBank { get; set; }
        public Guid GuidBank { get; set; } = Guid.Empty;
        public string MerchantId { get; set; } = "";
        
        public int Zarib
        {
            get => 10;
        }
        public bool IsValid => GuidBank != Guid.Empty && MerchantId != "";
    }
}

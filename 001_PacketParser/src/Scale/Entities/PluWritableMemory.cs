/*
 * Holds the name, integer price, product code, barcode and type for one PLU memory entry, with a
 * three-value type enum.
 */
using System;

namespace PacketParser.Scale.Entities
{
    public class PluWritableMemory
    {
        public string Name { get; set; }
        public int Price { get; set; }
        public EntityType Type { get; set; }
        public enum EntityType
        {
            Vazni = 0,
            Tedadi = 1,
            Shomareshi = 2
        }
        public string ProductCode { get; set; }
        public string Barcode { get; set; }
    }
}

/*
 * Holds one pending write of a product into a scale memory slot, with its retry counters and four
 * free parameters. The Barcode setter rebuilds the value from its first twelve digits plus a
 * computed check digit, and falls back to thirteen zeros.
 */
using PacketParser.Scale.Entities.Interfaces;
using Serilog;
using System;

namespace PacketParser.Scale.Entities
{
    public class BaseScaleMessage_WriteMem : IScaleMessage_WriteMem
    {
        private string barcode;

        public string Barcode
        {
            get { return barcode; }
            // The value first passes through Text.RemoveNoNumbers. Fewer than 12 characters stores
            // thirteen zeros. Otherwise only the first 12 are kept, and the digit from
            // Utilities.Checksum_EAN13Barcode is appended, so any thirteenth input digit is
            // replaced. A 13-character input that differs from the rebuilt code is only logged as
            // a warning and is not rejected. Any exception is logged and also leaves thirteen
            // zeros.
            set
            {
                try
                {
                    var orig = value;
                    value = Text.RemoveNoNumbers(value, "");
                    if (value.Length < 12)
                    {
                        barcode = "0000000000000";
                        return;
                    }
                    var bar_plu = value.Substring(0, 12);
                    var bar_check = PacketParser.Utilities.Checksum_EAN13Barcode(bar_plu).ToString();
                    barcode = bar_plu + bar_check;
                    if (orig.Length == 13 && orig != barcode)
                    {
                        Log.Warning($"Original({orig}) calculated barcode({barcode})");
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                    barcode = "0000000000000";
                }
            }
        }
        public string Code { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// Derived from DateM on every read through Calendar.MiladiToCalture.
        /// </summary>
        public string DateSh => Calendar.MiladiToCalture(DateM);
        public DateTime ExpireDate { get; set; }
        public int Id { get; set; }
        public short MaxTryCount { get; set; }
        public int MemNo { get; set; }
        public string Name { get; set; }
        public DateTime NextTry { get; set; }
        public string Parameter1 { get; set; }
        public string Parameter2 { get; set; }
        public string Parameter3 { get; set; }
        public string Parameter4 { get; set; }
        public double Parsang { get; set; }
        public int ScaleId { get; set; }
        public short St { get; set; }
        public short TryCount { get; set; }
        public decimal UnitPrice { get; set; }
        public bool Vazni { get; set; }
    }
}

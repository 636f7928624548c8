/*
 * Holds eight short values, one per sell price level, named as percentages, plus a decimal
 * KasreRial setting.
 */
namespace PacketParser.Settings.Accounting.UserSettings.Model
{
    public class ProductSetSellPrices
    {
        public short Sell1Percent { get; set; }
        public short Sell2Percent { get; set; }
        public short Sell3Percent { get; set; }
        public short Sell4Percent { get; set; }
        public short Sell5Percent { get; set; }
        public short Sell6Percent { get; set; }
        public short Sell7Percent { get; set; }
        public short Sell8Percent { get; set; }        
        public decimal KasreRial { get; set; }
    }
}

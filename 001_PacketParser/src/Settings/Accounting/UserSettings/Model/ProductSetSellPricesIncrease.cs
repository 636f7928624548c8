/*
 * Holds eight short percentage-increase values, one per sell price level, plus a decimal
 * KasreRial_Increase, parallel to ProductSetSellPrices.
 */
namespace PacketParser.Settings.Accounting.UserSettings.Model
{
    public class ProductSetSellPricesIncrease
    {
        public short Sell1Percent_Increase { get; set; }
        public short Sell2Percent_Increase { get; set; }
        public short Sell3Percent_Increase { get; set; }
        public short Sell4Percent_Increase { get; set; }
        public short Sell5Percent_Increase { get; set; }
        public short Sell6Percent_Increase { get; set; }
        public short Sell7Percent_Increase { get; set; }
        public short Sell8Percent_Increase { get; set; }        
        public decimal KasreRial_Increase { get; set; }
    }
}

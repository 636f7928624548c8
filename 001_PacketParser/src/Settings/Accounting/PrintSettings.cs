/*
 * Holds the footer text printed under each kind of accounting document and picks the footer for a
 * given print type. Seven settable footer properties share one Persian default notice with the
 * Sign block appended. GetFooterString maps a PrintType value to one of them and falls back to an
 * empty footer for types that have none.
 */
namespace PacketParser.Settings.Accounting
{
    
    public class PrintSettings
    {
        public PrintSettings()
        {
        }

        /// <summary>
        /// All seven defaults are identical, and each one can be replaced on its own. These are
        /// verbatim strings, so each \r\n stays as four literal characters (backslash, r,
        /// backslash, n) and is not a line break.
        /// </summary>
        public string SellFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string BuyFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string BackSellFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string BackBuyFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string ReceptionFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string PaymentFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;
        public string PishFactorFooterString { get; set; } = @"اجناس فوق صحیح و سالم تحویل خریدار گردید\r\nاجناس فروخته شده به هیچ عنوان پس گرفته نمیشود." + Sign;

        /// <summary>
        /// Sign is a const, so the initializers above can use it even though it is declared after
        /// them. It adds two floated HTML blocks, one for the buyer's signature and one for the
        /// seller's, with padding sequences around them.
        /// </summary>
        private const string Sign = @"\r\n\r\n<div style=""float: right; margin-right: 10%;"">امضاء خریدار</div><div style=""float: left; margin-left: 10%;"">امضاء فروشنده</div>\r\n\r\n\r\n\r\n";

        public string GetFooterString(Entities.PrintType printType)
        {
            // Each document type returns its own property, so changing SellFooterString affects
            // only sale prints. GardeshTafsili, GardeshTajmi, none and any unlisted value, such as
            // an integer cast outside the enum, fall to arms that return an empty string rather
            // than null.
            return printType switch
            {
                Entities.PrintType.Sell => SellFooterString,
                Entities.PrintType.Buy => BuyFooterString,
                Entities.PrintType.BackSell => BackSellFooterString,
                Entities.PrintType.BackBuy => BackBuyFooterString,
                Entities.PrintType.Reception => ReceptionFooterString,
                Entities.PrintType.Payement => PaymentFooterString,
                Entities.PrintType.GardeshTafsili => "",
                Entities.PrintType.GardeshTajmi => "",
                Entities.PrintType.none => "",
                Entities.PrintType.PishFactor => PishFactorFooterString,
                _ => "",
            };
        }
    }
}

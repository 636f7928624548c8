/*
 * Exposes the current culture's group separator and decimal separator, read fresh on every access,
 * so the values follow the culture in effect at that moment.
 */
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class NumberFormatSettings
    {
        public string NumberGroupingFormat
        {
            get
            {
                return System.Globalization.NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
            }
        }

        public string DecimalSeprator
        {
            get
            {
                // Taken from the currency decimal separator, which a culture can set differently
                // from the number decimal separator.
                return System.Globalization.NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator;
            }
        }
    }
}

/*
 * Reads a price and three text fields from a barcode according to a letter pattern of the same
 * length. The constructor stores both values, upper-casing the pattern, and runs
 * CheckBarcodeWithPattern, which extracts the fields through GetSpecialParameter. IsValid is true
 * only when the lengths match and field A parses to a positive price. A null pattern or barcode
 * ends in a logged exception, and IsValid stays false.
 */
using PacketParser.Entities;
using PacketParser.Performance.Monitor;
using System;

namespace PacketParser
{
    public   class PossBarcodeSeprator
    {
        public string Barcode { get; private set; }
        public string Pattern { get; private set; }
        /// <summary>
        /// PeygiriNo, DateSh and Time have public setters, so callers can overwrite the parsed
        /// values.
        /// </summary>
        public string PeygiriNo { get; set; }
        public string DateSh { get; set; }
        public string Time { get; set; }
        public bool IsValid { get; private set; }
        public PossBarcodeSeprator(string pattern, string barcode)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    Barcode = barcode;
                    Pattern = pattern.ToUpper();
                    IsValid = CheckBarcodeWithPattern(barcode, pattern);
                }
                catch (Exception ex)
                {
                    _ = WebErrorLog.Instance.StartLog(ex);
                }
            }
            
        }
        public decimal Price { get; private set; }

        bool CheckBarcodeWithPattern(string barcode, string pattern)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (barcode.Length != pattern.Length)
                    {
                        // default for bool is false, and Price and the text fields stay unset.
                        return default;
                    }

                    // Field A is parsed as a long with a fallback of 0, so missing or unparsable
                    // digits make the barcode invalid.
                    Price = Convert.ToDecimal(Utilities.ParseToLong(GetSpecialParameter("A").Trim(), 0));
                    PeygiriNo = GetSpecialParameter("B").Trim();
                    DateSh = GetSpecialParameter("C").Trim();
                    Time = GetSpecialParameter("D").Trim();

                    return Price > 0;
                }
                catch (Exception ex)
                {
                    _ = WebErrorLog.Instance.StartLog(ex);
                    return false;
                }
            }
        }

        string GetSpecialParameter(string ch)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // Takes the substring from the first ch, as long as the count of ch in the
                    // pattern. Pattern "AAAABB" with barcode "500012" gives A = "5000".
                    int index = Pattern.IndexOf(ch);
                    int sLen = Pattern.Split(System.Convert.ToChar(ch)).Length - 1;

                    if (index < 0)
                    {
                        return "";
                    }
                    if (sLen == 0)
                    {
                        return "";
                    }

                    return Barcode.Substring(index, sLen);

                }
                catch (Exception ex)
                {
                    _ = WebErrorLog.Instance.StartLog(ex);
                    return "";
                }
            }
        }
    }
}

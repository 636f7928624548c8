/*
 * Splits a fixed-width barcode into fields described by a pattern of letters of the same length.
 * The constructor normalises the weight and price factors, stores the barcode and the upper-cased
 * pattern, and then calls CheckBarcodeWithPattern. That method reads each letter's field through
 * GetSpecialParameter, converts it and sets the matching property. IsValid is true only when the
 * lengths match and the control flag agrees with ControlCharacter. The fields keep their defaults
 * when the check exits early.
 */
using PacketParser.Entities;
using PacketParser.Performance.Monitor;
using System;

namespace PacketParser
{
    public class BarcodeSeprator
    {
        const string A = "شماره ترازو";
        const string B = "شماره فاکتور";
        const string C = "تعداد ردیف";
        const string D = "وزن/تعداد";
        const string E = "قیمت واحد";
        const string F = "کد کالا";
        const string G = "مبلغ کل";
        const string H = "کاراکتر کنترل";
        const string I = "نامشخص";
        const string J = "ردیف حافظه";
        const string T = "تاریخ";
        const string K = "نوع فاکتور";
        public BarcodeSeprator(string pattern, string barcode, decimal weightZarib, decimal priceZarib, string controlCharacter)
        {
            using (new JaegerMonitor())
            {
                try
                {

                    // A non-positive weight factor becomes 0.001, so a weight field worth 1250
                    // becomes 1.25. A non-positive price factor becomes 1.
                    if (weightZarib <= 0)
                    {
                        weightZarib = Convert.ToDecimal(0.001);
                    }
                    if (priceZarib <= 0)
                    {
                        priceZarib = 1;
                    }
                    // Barcode and Pattern must be set before the check runs, because
                    // GetSpecialParameter reads these properties rather than the arguments.
                    Barcode = barcode;
                    Pattern = pattern.ToUpper();
                    WeightZarib = weightZarib;
                    PriceZarib = priceZarib;
                    ControlCharacter = controlCharacter;
                    IsValid = CheckBarcodeWithPattern(barcode, pattern);
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex, "");
                }
            }
           
        }

        public string ControlCharacter { get; private set; }
        public decimal PriceZarib { get; private set; }
        public decimal WeightZarib { get; private set; }
        public string Barcode { get; private set; }
        public string Pattern { get; private set; }
        public string Tarikh { get; private set; }
        public short ScaleNO { get; private set; }
        public int FactorNO { get; private set; }
        public short RadiCount { get; private set; }
        public decimal Weight { get; private set; }
        public decimal UnitPrice { get; private set; }
        public string Code { get; private set; }
        public decimal TotalPrice { get; private set; }
        public string Flag { get; private set; }
        public string Other { get; private set; }
        public bool IsValid { get; private set; }
        public int MemoryAddress { get; private set; }
        public Document OrderType { get; private set; }

        /// <summary>
        /// Returns false for empty input or unequal lengths before any field property is touched.
        /// Otherwise every letter is looked up. A letter missing from the pattern gives an empty
        /// string, which the parse helpers receive with a fallback of 0. Weight is scaled by
        /// WeightZarib, and UnitPrice and TotalPrice by PriceZarib.
        /// </summary>
        bool CheckBarcodeWithPattern(string barcode, string pattern)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (string.IsNullOrEmpty(barcode) || string.IsNullOrEmpty(pattern) || barcode.Length != pattern.Length)
                    {
                        return false;
                    }

                    ScaleNO = Utilities.ParseToShort(GetSpecialParameter("A").Trim(), 0);
                    FactorNO = Utilities.ParseToInt(GetSpecialParameter("B").Trim(), 0);
                    RadiCount = Utilities.ParseToShort(GetSpecialParameter("C").Trim(), 0);
                    Weight = Utilities.ParseToDecimal(GetSpecialParameter("D").Trim(), 0, 3) * WeightZarib;
                    UnitPrice = Utilities.ParseToDecimal(GetSpecialParameter("E"), 0, 0) * PriceZarib;
                    Code = GetSpecialParameter("F").Trim();
                    TotalPrice = Utilities.ParseToDecimal(GetSpecialParameter("G"), 0, 0) * PriceZarib;
                    Other = GetSpecialParameter("I").Trim();
                    Tarikh = GetSpecialParameter("T").Trim();
                    Flag = GetSpecialParameter("H").Trim();
                    MemoryAddress = Utilities.ParseToInt(GetSpecialParameter("J").Trim(), 0);
                    // The enum cast accepts any short, including values that Document does not
                    // define.
                    OrderType = (Document)Utilities.ParseToShort(GetSpecialParameter("K").Trim(), 0);

                    // A null or blank ControlCharacter turns the flag check off. Otherwise the
                    // trimmed H field must equal it exactly.
                    return ControlCharacter == null || string.IsNullOrEmpty(ControlCharacter.Trim()) || Flag == ControlCharacter;
                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex, "");
                    return false;
                }
            }
           
        }
        /// <summary>
        /// Returns the substring that starts at the first occurrence of ch and is as long as the
        /// number of times ch appears in Pattern. For pattern "AABBBB" and barcode "071234", "B"
        /// gives "1234". Every occurrence lies at or after the first one, so the range stays inside
        /// a barcode of the same length.
        /// </summary>
        string GetSpecialParameter(string ch)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    int index = Pattern.IndexOf(ch);
                    int sLen = Pattern.Split(System.Convert.ToChar(ch)).Length - 1;

                    // A letter absent from the pattern yields an empty string instead of a field.
                    if (index < 0 || sLen == 0)
                    {
                        return "";
                    }
                    return Barcode.Substring(index, sLen);

                }
                catch (Exception ex)
                {
                    Serilog.Log.Error(ex, "");
                    return "";
                }
            }
        }

    }
}

/*
 * Builds a barcode string from a letter template. The constructor stores the fields, scales and
 * rounds the total, and preformats two date strings. TotalBarcode() then runs the template through
 * the three-argument TotalBarcode once for each of the letters J, K, G, M, C, B, T and H. Each
 * pass replaces that letter's run with a value that is zero-padded or cut to fit. Every pass works
 * on the output of the previous one, and the result is lower-case because each pass lowercases it.
 */
using PacketParser.Entities;
using System;
using System.Linq;
using PacketParser.Performance.Monitor;

namespace PacketParser
{
    public class BarcodeCreator
    {
        int _ID;
        int _Number;
        decimal _TotalSum;
        string _cashierCode;
        int _Count;
        string _Format = "";
        string _Control = "";
        double _ZaribRial = 1;
        string _DateM = "";
        string _DateSH = "";
        public BarcodeCreator(string Format, string Control, double ZaribRial, int ID, int Number, decimal TotalSum,
                          DateTime DateM, string cashierCode, int Count)
        {
            using (new JaegerMonitor())
            {
                try
                {

                    _Format = Format;
                    _Control = Control;
                    _ZaribRial = ZaribRial;
                    _ID = ID;
                    _Number = Number;
                    // The total is multiplied by the rial factor and rounded to a whole number
                    // with Math.Round's default round-half-to-even rule; for example 1234.56 times
                    // 10 is 12345.6, which becomes 12346.
                    _TotalSum = decimal.Parse(Math.Round(ZaribRial * double.Parse(TotalSum.ToString()), 0).ToString());
                    _cashierCode = cashierCode;
                    _Count = Count;
                    _DateSH = Calendar.MiladiToCalture(DateM);
                    // Builds an eight-character year, month, day string with a two-digit month and
                    // day, so month 3 and day 7 end the string with "0307".
                    _DateM = DateM.Year.ToString();
                    if (DateM.Month >= 10)
                        _DateM += DateM.Month.ToString();
                    else
                        _DateM += "0" + DateM.Month.ToString();
                    if (DateM.Day >= 10)
                        _DateM += DateM.Day.ToString();
                    else
                        _DateM += "0" + DateM.Day.ToString();
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed, so every field assigned after the
                    // failing step keeps its default value.
                    _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
           
        }
        public string TotalBarcode()
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // This overwrites _Format, so a second call to TotalBarcode() works on the
                    // already filled string rather than on the template.
                    _Format = TotalBarcode("J", _Format, _ID.ToString());
                    _Format = TotalBarcode("K", _Format, _cashierCode);
                    _Format = TotalBarcode("G", _Format, _TotalSum.ToString());
                    _Format = TotalBarcode("M", _Format, _DateM);
                    _Format = TotalBarcode("C", _Format, _Count.ToString());
                    _Format = TotalBarcode("B", _Format, _Number.ToString());
                    _Format = TotalBarcode("T", _Format, _DateSH);
                    _Format = TotalBarcode("H", _Format, _Control);
                    return _Format;
                }
                catch (Exception ex)
                {
                    _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return "";
                }
            }
            
        }
        /// <summary>
        /// Counts how often CH occurs in the lowercased Format, fits val to exactly that many
        /// characters, and replaces a run of that many CH letters with it. For template "gggggg",
        /// val "1234" gives "001234" and val "12345678" keeps the last six characters, "345678".
        /// The letters must form one contiguous run for Replace to match. If CH is absent, the
        /// lowercased Format comes back unchanged.
        /// </summary>
        public string TotalBarcode(string CH, string Format, string val)
        {
            using (new JaegerMonitor())
            {
                try
                {

                    int Counter = 0;
                    Format = Format.ToLower();
                    CH = CH.ToLower();
                    string Zero = "";
                    if (Format.Contains(CH))
                        Counter = Enumerable.Count(Format.Split(CH.ToCharArray())) - 1;
                    if (val.Length > Counter && Counter > 0)
                        val = val.Substring(val.Length - Counter, Counter);
                    else
                    {
                        while (val.Length < Counter)
                            val = "0" + val;
                    }
                    for (int i = 1; i <= Counter; i++)
                        Zero += CH;
                    if (Zero != null && !string.IsNullOrEmpty(Zero.Trim()))
                        Format = Format.Replace(Zero, val);

                    return Format;
                }
                catch (Exception ex)
                {
                    _ = WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // An empty result is stored as the template by TotalBarcode(), so every later
                    // pass also works on an empty string.
                    return "";
                }
            }
           


        }

    }


}

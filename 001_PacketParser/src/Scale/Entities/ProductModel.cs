/*
 * Parses a scale's product memory dump into ProductModel entries, five comma-separated fields per
 * slot. The Name setter reverses each multi-digit number run and normalises its separators to "/".
 * Parse assigns memory numbers by position, starting at startIndex.
 */
using PacketParser.Entities;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PacketParser.Scale.Entities
{
    /// <summary>
    /// Scale Memory Product Model
    /// </summary>
    public class ProductModel
    {
        private string _name;

        public string ScaleName { get; set; }
        public short MemoryNumber { get; set; }
        public string Price { get; set; }
        /// <summary>
        /// product name in scale memory
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = this.ReverseName(value);
            }
        }
        /// <summary>
        /// type of product
        /// </summary>
        public ProductType Type { get; set; }
        public string Code { get; set; }
        public string BarCode { get; set; }

        /// <summary>
        /// Removes '@', '$', CR and LF, turns "][" into a comma, drops square brackets and turns
        /// parentheses into spaces.
        /// </summary>
        public static List<ProductModel> Parse(string data, int startIndex)
        {
            List<ProductModel> _products = new List<ProductModel>();

            data = data.Replace("@", "").Replace("$", "").Replace("\r", "").Replace("\n", "").Replace("][", ",")
                .Replace("[", "").Replace("]", "");
            data = data.Replace("(", " ").Replace(")", " ");

            // When any 'D' is present, even inside a name, only the text after the first 'D' is
            // kept and its last character is dropped. Example: "xD1,2Z" keeps "1,2".
            if (data.Contains('D'))
                data = data.Substring(data.IndexOf('D') + 1, data.Length - data.IndexOf('D') - 2);
            string[] products = data.Split(',');

            // Groups of five fields become price, name, type, code and barcode; a trailing group
            // of fewer than five is ignored.
            for (int cntr = 0; cntr + 4 < products.Count();)
            {
                // MemoryNumber is computed first in the initializer, while cntr still points at
                // the group start. Example: startIndex 100 and cntr 5 give slot 101.
                var _product = new ProductModel
                {
                    MemoryNumber = (short)(startIndex + Convert.ToInt32(cntr / 5)),
                    Price = products[cntr++],
                    Name = products[cntr++],
                    Type = ProductModel.GetProductType(products[cntr++]),
                    Code = products[cntr++],
                    BarCode = products[cntr++],
                    ScaleName = "unknown"
                };

                _products.Add(_product);
            }

            return _products;
        }

        /// <summary>
        /// Text that Convert.ToInt32 rejects is logged and falls back to Weight. A number outside 0
        /// to 2 still casts and yields an undefined enum value.
        /// </summary>
        private static ProductType GetProductType(string typ)
        {
            ProductType tp = ProductType.Weight;
            try
            {
                tp = (ProductType)Convert.ToInt32(typ);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "could not parse product type");
            }
            return tp;
        }

        /// <summary>
        /// Each match is at least two digits, optionally joined by '.', '*', '/' or '\'. It is
        /// reversed and its separators become '/', so "Milk 1.5" becomes "Milk 5/1". The length is
        /// unchanged, so the next search starts just past the replaced text. A null name makes
        /// Regex.Match throw; the exception is logged and null is returned.
        /// </summary>
        private string ReverseName(string PName)
        {
            try
            {
                var pos = 0;
                while (true)
                {
                    Regex reg = new Regex(@"([0-9]{1,}[.*/\\]*[0-9]{1,})");
                    var match = reg.Match(PName, pos);
                    if (!match.Success)
                        break;
                    var reversedNumber = Reverse(match.Value);
                    reversedNumber = reversedNumber.Replace(".", "/").Replace("*", "/").Replace("\\", "/");
                    var number = match.Value;
                    PName = PName.Remove(match.Index, number.Length).Insert(match.Index, reversedNumber);
                    pos = match.Index + number.Length;
                }
                return PName;
            }
            catch (Exception im)
            {
                WebErrorLog.ErrorLogInstance.StartLog(im, "");
                return PName;
            }
        }

        /// <summary>
        /// Reverses UTF-16 code units, not combined characters.
        /// </summary>
        public static string Reverse(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
        public enum ProductType
        {
            Weight = 0,
            Number = 1,
            Enums = 2
        }
    }
}

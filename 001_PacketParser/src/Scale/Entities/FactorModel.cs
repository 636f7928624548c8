/*
 * Parses one comma-separated invoice record from a scale into header fields and item rows, then
 * sets FactorValid when the data is consistent. It is valid when the item count matches the
 * declared product count and the item sums come within 100 of the declared total. FactorItemModel
 * holds each row as raw strings, with a MemoryNumber getter that removes an 11000 offset.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Scale.Entities
{
    public class FactorModel 
    {
        public string MemoryNumber { get; set; }
        public string Time { get; set; }
        public string Date { get; set; }
        public string ScaleName { get; set; }
        public string Cashier { get; set; }
        public string Number { get; set; }
        public byte ScaleNo { get; set; }
        public string SumTotalOnScale { get; set; }
        public decimal SumTotalOnAccounting { get; set; }
        public string ProductCount { get; set; }
        public string TaxOnScale { get; set; }
        public decimal TaxOnAccounting { get; set; }
        public string DiscountOnScale { get; set; }
        public decimal DiscountOnAccounting { get; set; }
        public string SumAghalmOnScale { get; set; }
        public decimal SumAghalmOnAccounting { get; set; }

        public bool FactorValid { get; set; }

        public List<FactorItemModel> Items { get; set; }

        /// <summary>
        /// A null data throws from the Replace call, which runs before the try block, so that error
        /// reaches the caller.
        /// </summary>
        public FactorModel(string data)
        {
            this.CreateFactorModel(data);
        }

        public FactorModel()
        {

        }

        private void CreateFactorModel(string data)
        {
            // Advanced before each step so the error log shows which step failed.
            int iLine = 1;
            // '@' and '$' are removed anywhere in the text, not only at the ends.
            string[] factor = data.Replace("@", "").Replace("$", "").Split(',');

            try
            {
                iLine = 2;

                this.MemoryNumber = factor[0];
                iLine = 3;
                // Takes the first four characters as HH and MM; "1430" becomes "14:30". A field
                // shorter than four characters throws and goes to the catch.
                this.Time = factor[1].Substring(0, 2) + ":" + factor[1].Substring(2, 2);
                iLine = 4;

                // Six characters are split into pairs with slashes: "010203" becomes "01/02/03".
                this.Date = factor[2].Substring(0, 2)
                    + "/"
                    + factor[2].Substring(2, 2)
                    + "/"
                    + factor[2].Substring(4, 2);
                iLine = 5;
                this.ScaleName = factor[3];
                iLine = 6;
                this.Cashier = factor[4];
                iLine = 7;
                this.Number = factor[5];
                iLine = 8;
                this.SumTotalOnScale = factor[6];
                iLine = 9;
                this.ProductCount = factor[7] ?? "";
                iLine = 10;
                this.TaxOnScale = factor[8];
                iLine = 11;
                this.DiscountOnScale = factor[9];
                iLine = 12;
                this.SumAghalmOnScale = factor[10];
                iLine = 13;
                this.Items = new List<FactorItemModel>();
                iLine = 14;
                int dataOffset = 0;
                iLine = 15;
                int calcedSumTotal = 0;
                iLine = 16;
                // Each ++k is pre-increment, so the first item reads fields 12 to 16, and field 11
                // is never read. Example: 22 fields give two items, 12-16 and 17-21. Then k is 21,
                // 26 < 22 fails, and the loop stops. An incomplete trailing group is ignored.
                for (int k = 11; k + 5 < factor.Count();)
                {
                    iLine = 17;
                    Items.Add
                        (
                            new FactorItemModel
                            {
                                MemoryNumber = factor[++k],
                                WeightOrCount = factor[++k],
                                UnitPriceOnScale = factor[++k],
                                RowSumOnScale = factor[++k],
                                ProductCode = factor[++k]
                            }
                        );
                    iLine = 18;
                    dataOffset++;
                }

                iLine = 19;
                foreach (var item in Items)
                {
                    iLine = 20;
                    // Row sums that ParseToInt cannot read count as 0.
                    calcedSumTotal += Utilities.ParseToInt(item.RowSumOnScale, 0);
                }

                iLine = 21;
                // FactorValid stays false unless both checks pass. Example: declared total 5000
                // and rows adding to 4950 are accepted; rows adding to 4900 are not.
                if (dataOffset == Utilities.ParseToInt(this.ProductCount, 0))
                {
                    iLine = 22;
                    if (Math.Abs(calcedSumTotal - Utilities.ParseToInt(this.SumTotalOnScale, 0)) < 100)
                    {
                        iLine = 23;
                        this.FactorValid = true;
                    }
                }

            }
            catch (Exception im)
            {
                // Fields set before the failure are kept, FactorValid stays false, and the
                // exception is not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(im, $"Line:{iLine}//Data:{data}");
            }
        }
    }
    public class FactorItemModel
    {
        /// <summary>
        /// A parsed value above 11000 is reduced by 11000 and written back, so "11005" reads as
        /// "5". The rewrite is stored, so a value above 22000 drops by a further 11000 on the next
        /// read.
        /// </summary>
        public string MemoryNumber
        {
            get
            {
                try
                {
                    if (Utilities.ParseToLong(_memoryNumber, 0) > 11000)
                    {
                        _memoryNumber = (Utilities.ParseToLong(_memoryNumber, 0) - 11000).ToString();
                    }
                }
                catch (Exception im)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(im, "");
                }
                return _memoryNumber;
            }
            set { _memoryNumber = value; }
        }

        private string _memoryNumber;

        public string WeightOrCount { get; set; }
        public string UnitPriceOnScale { get; set; }
        public decimal UnitPriceOnAccounting { get; set; } 
        public string RowSumOnScale { get; set; } // int
        public decimal RowSumOnAccounting { get; set; }
        public string ProductCode { get; set; }
    }
}

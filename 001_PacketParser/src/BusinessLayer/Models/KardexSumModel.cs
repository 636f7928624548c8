/*
 * Holds totals for one Document type and exposes each as a display string. Most amounts format
 * with "N0", which gives group separators, no decimals and culture-dependent symbols. Nullable
 * amounts go through GetValueOrDefault or ?? so that null shows as 0. BazaryabSum and SumHazine
 * are recomputed from their parts on every read.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.BusinessLayer.Models
{
    public class KardexSumModel
    {
        
        public Document SanadType { get; set; }

        public decimal RowDiscount { get; set; }
        /// <summary>
        /// N0 rounds to a whole number. Under an en-US culture, 1234567.6 shows as "1,234,568".
        /// </summary>
        public string RowDiscountForDisplay => RowDiscount.ToString("N0");

        public decimal? SumOfRowSumExcept_TaxAvarez { get; set; }
        public string SumOfRowSumExcept_TaxAvarezForDisplay => SumOfRowSumExcept_TaxAvarez.GetValueOrDefault().ToString("N0");
        public decimal SumQuantity { get; set; }
        /// <summary>
        /// Keeps the fractional digits and replaces Text.DecimalPoint with "/". If that separator
        /// is ".", then 12.5 shows as "12/5".
        /// </summary>
        public string SumQuantityForDisplay => SumQuantity.ToString().Replace(Text.DecimalPoint,"/");

        public decimal Bazaryab1Sum { get; set; }
        public string Bazaryab1SumForDisplay => Bazaryab1Sum.ToString("N0");
        public decimal Bazaryab2Sum { get; set; }
        public string Bazaryab2SumForDisplay => Bazaryab2Sum.ToString("N0");
        public decimal Bazaryab3Sum { get; set; }
        public string Bazaryab3SumForDisplay => Bazaryab3Sum.ToString("N0");
        public decimal Bazaryab4Sum { get; set; }
        public string Bazaryab4SumForDisplay => Bazaryab4Sum.ToString("N0");

        /// <summary>
        /// Adds the four Bazaryab totals on each read. For example, 100, 50, 0 and 25 give 175.
        /// </summary>
        public decimal BazaryabSum => Bazaryab1Sum + Bazaryab2Sum + Bazaryab3Sum + Bazaryab4Sum;
        public string BazaryabSumForDisplay => BazaryabSum.ToString("N0");

        public decimal? SumHazine1 { get; set; }
        public string SumHazine1ForDisplay => SumHazine1.GetValueOrDefault().ToString("N0");
        public decimal SumHazine2 { get; set; }
        public string SumHazine2ForDisplay => SumHazine2.ToString("N0");
        public decimal SumHazine3 { get; set; }
        public string SumHazine3ForDisplay => SumHazine3.ToString("N0");
        public decimal SumHazine4 { get; set; }
        public string SumHazine4ForDisplay => SumHazine4.ToString("N0");
        public decimal SumHazine5 { get; set; }
        public string SumHazine5ForDisplay => SumHazine5.ToString("N0");

        /// <summary>
        /// A null SumHazine1 counts as 0. For example, null, 10, 20, 0 and 5 give 35.
        /// </summary>
        public decimal SumHazine => (SumHazine1??0) + SumHazine2 + SumHazine3+ SumHazine4+ SumHazine5 ;
        public string SumHazineForDisplay => SumHazine.ToString("N0");

        public decimal? TotalSood { get; set; }
        public string TotalSoodForDisplay => TotalSood.GetValueOrDefault().ToString("N0");
        public decimal TaxSum { get; set; }
        public string TaxSumForDisplay => TaxSum.ToString("N0");
        public decimal? AvarezSum { get; set; }
        public string AvarezSumForDisplay => AvarezSum.GetValueOrDefault().ToString("N0");

        /// <summary>
        /// CountOfOrders is the only total here with no display string.
        /// </summary>
        public int CountOfOrders { get; set; }
    }
}

/*
 * Plain data carrier for a tax table row, matching WebTaxTable's fields but without its Guid,
 * Modified or JSON keys.
 */
using System;

namespace PacketParser.Attendance.LaborLaw
{
   public class TaxTableDet
    {

        public Int16 Year { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Each date is held twice, once as a DateTime and once as a string.
        /// </summary>
        public DateTime StartDateM { get; set; }
        public string StartDateSh { get; set; }
        public DateTime EndDateM { get; set; }
        public string EndDateSh { get; set; }
        public decimal FromPrice { get; set; }
        public decimal ToPrice { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal InitialValue { get; set; }


    }
}

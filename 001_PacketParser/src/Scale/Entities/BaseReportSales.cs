/*
 * Holds one sales report from a scale: header totals as the scale reported them, the matching
 * accounting values, and a list of detail rows. A few members are computed on every read rather
 * than stored. These are the item sum from the detail list, Shamsi strings from the Gregorian
 * dates, a short time string, a display string for the read status, and whether an accounting
 * register Guid has been set.
 */
using PacketParser.Entities;
using PacketParser.Scale.Entities.Interfaces.Reports;
using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace PacketParser.Scale.Entities
{
    public class BaseReportSales : IReportSales
    {
        public int AccFactorNo { get; set; }
        public decimal AccountingDiscount { get; set; }
        public decimal AccountingSum { get; set; }
        public decimal AccountingTax { get; set; }
        public decimal AccountingTotalSum { get; set; }
        public Guid AccRegisterGuid { get; set; }
        public DateTime AccRegisterTime { get; set; }
        /// <summary>
        /// Sums TotalPriceOnScale over List and skips null rows; a null or empty list gives 0.
        /// Example: rows 1200, null and 800 give 2000. Nothing is cached, so each read walks the
        /// list again.
        /// </summary>
        public decimal AghlamSumCalced
        {
            get
            {
                decimal result = 0;

                if (List == null || List.Count == 0)
                {
                    result = 0;
                    return result;
                }

                foreach (var curr in List)
                {
                    if (curr == null)
                        continue;

                    result += curr.TotalPriceOnScale;
                }

                return result;
            }
        }
        public int ClerkNo { get; set; }
        public short Count { get; set; }
        public string CustFullName { get; set; }

        /// <summary>
        /// Starts at construction time, so a report that is never given a date still reports one.
        /// </summary>
        private DateTime _dateM = DateTime.Now;
        /// <summary>
        /// Any year outside 2015 to 2100, such as year 1 from default(DateTime), is replaced with
        /// the current time and written back to the field. Later reads, DateSh and Time all see
        /// that replacement.
        /// </summary>
        public DateTime DateM
        {
            get
            {
                if (_dateM.Year > 2100 || _dateM.Year < 2015)
                    _dateM = DateTime.Now;
                return _dateM;
            }
            set { _dateM = value; }
        }
        /// <summary>
        /// Built from DateM, so it inherits the year clamp; ReadDateSh below uses ReadDateM, which
        /// has no such clamp.
        /// </summary>
        public string DateSh => PacketParser.Calendar.MiladiToShamsi(DateM);
        public decimal DiscountOnScale { get; set; }
        public int FactorNo { get; set; }
        public int Id { get; set; }
        public List<IReportSaleDet> List { get; set; }
        public int MemId { get; set; }
        public string PortIp { get; set; }
        public DateTime ReadDateM { get; set; }
        public string ReadDateSh => PacketParser.Calendar.MiladiToShamsi(ReadDateM);
        public ReadStatus ReadSt { get; set; }
        public int ScaleId { get; set; }
        public string ScaleName { get; set; }
        public string ScaleNo { get; set; }
        public decimal SumOnScale { get; set; }
        public decimal TaxOnScale { get; set; }
        public string Time => this.DateM.ToShortTimeString();
        public string TotalBarcode { get; set; }
        public decimal TotalSumOnScale { get; set; }

        public string ReadStatusString => Utilities.GetDisplay(ReadSt);
        /// <summary>
        /// True only when AccRegisterGuid holds a non-empty Guid.
        /// </summary>
        public bool AccRegistered => AccRegisterGuid != Guid.Empty;
    }
}

/*
 * Row for one Tafsil and product that sets sales totals beside return totals. Each side has a sum,
 * a count, a quantity and first and last dates, plus Shamsi text for each date.
 */
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class OrderMoghayeratModel
    {
        public Guid TafsilGuid { get; set; }
        public string ProductName { get; set; }
        public string TafsilName { get; set; }

        public decimal SellSum { get; set; }
        public int SellCount { get; set; }
        public decimal SellQuantity { get; set; }
        public DateTime? FirstSellDate { get; set; }
        /// <summary>
        /// Every Sh property passes the nullable date to Calendar.MiladiToShamsi on each read. It
        /// is never stored, so it always follows the current date value.
        /// </summary>
        public string FirstSellDateSh => Calendar.MiladiToShamsi(FirstSellDate);
        public DateTime? LastSellDate { get; set; }
        public string LastSellDateSh => Calendar.MiladiToShamsi(LastSellDate);

        public decimal BackSellSum { get; set; }
        public int BackSellCount { get; set; }
        public decimal BackSellQuantity { get; set; }
        public DateTime? FirstBackSell { get; set; }
        public string FirstBackSellSh => Calendar.MiladiToShamsi(FirstBackSell);
        public DateTime? LastBackSell { get; set; }
        public string LastBackSellSh => Calendar.MiladiToShamsi(LastBackSell);
    }
}

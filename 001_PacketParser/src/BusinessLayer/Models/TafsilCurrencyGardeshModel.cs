/*
 * One currency turnover line of a Tafsil account, with the currency named by DecimalName and
 * DecimalGuid. AsGuid and AsType link the line back to its source, and it carries Debit, Credit
 * and Rem amounts.
 */
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class TafsilCurrencyGardeshModel
    {
        public int SanadNo { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh => Calendar.MiladiToShamsi(DateM);
        public string DecimalName { get; set; }
        public Guid DecimalGuid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid AsGuid { get; set; }
        public Entities.Document AsType { get; set; }
        public string Description { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        /// <summary>
        /// Rem is stored as given; nothing here derives it from Debit and Credit.
        /// </summary>
        public decimal Rem { get; set; }
    }
}

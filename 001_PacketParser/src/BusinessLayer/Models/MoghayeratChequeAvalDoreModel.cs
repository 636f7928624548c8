/*
 * Row comparing, for a Moein account and an optional Tafsil account, an opening sum taken from
 * cheques with one taken from Sanad entries.
 */
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class MoghayeratChequeAvalDoreModel
    {
        public Guid MoeinGuid { get; set; }
        /// <summary>
        /// Nullable, so a row can carry a Moein account with no Tafsil account.
        /// </summary>
        public Guid? TafsilGuid { get; set; }

        public string MoeinName { get; set; }
        public string TafsilName { get; set; }

        public decimal SumAvalDoreFromCheque { get; set; }
        public decimal SumAvalDoreFromSanad { get; set; }
    }
}

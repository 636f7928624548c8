/*
 * A plain data record for a summary line that implements ITolidSummaryDetail, holding product and
 * depot Guids, real, available and produced amounts as decimals, a status flag and the Guid of its
 * MasterGuid record.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Tolid.Summary;
using System;

namespace PacketParser.Entities
{
    public class WebTolidSummaryDetail : ITolidSummaryDetail
    {
        public Guid ProductGuid { get; set; }

        public Guid DepotGuid { get; set; }

        /// <summary>
        /// Nullable, so a line may have no TolidGuid.
        /// </summary>
        public Guid? TolidGuid { get; set; }

        public decimal RealAmount { get; set; }

        public decimal AvailableAmount { get; set; }
        
        public decimal ProducedAmount { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; }

        public Guid Guid { get; set; }

        public Guid MasterGuid { get; set; }

    }
}

/*
 * Plain records for lottery entries and lottery scores, linked by Guid to a tafsil, a cashier and,
 * for scores, an order. Both keep a LotteryStatus and map it onto the boolean IHasStatus.Status.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebLottery : ILottery
    {
        #region ILOttery
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        bool IHasStatus.Status { get => Status == LotteryStatus.Deleted; }

        public Guid TafsilGuid { get; set; }

        public Guid CashierGuid { get; set; }

        public Guid? PardakhtGuid { get; set; }

        public DateTime DateM { get; set; }

        public LotteryStatus Status { get; set; }

        public string Description { get; set; }
        #endregion

    }

    public class WebLotteryScore : ILotteryScore
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        bool IHasStatus.Status { get => Status == LotteryStatus.Deleted; }

        /// <summary>
        /// Stored as set, with no check against DateM.
        /// </summary>
        public DateTime ExpirationDate { get; set; }

        public Guid OrderGuid { get; set; }

        public DateTime DateM { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid CashierGuid { get; set; }

        public Decimal Score { get; set; }

        public string Description { get; set; }

        public LotteryStatus Status { get; set; }
    }
}

/*
 * Holds one service row of a web order, filled either from a WebGardeshTafsili row or through the
 * parameterless constructor and setters, and works out the row total from quantity and price.
 */
namespace PacketParser.Entities
{
    using AutoMapper;
    using Newtonsoft.Json;
    using System;

    [Serializable()]
    public class WebOrderService : Serializable<WebOrderService>, IOrderService, IHasGuid
    {
        public WebOrderService(WebGardeshTafsili item)
        {
            // Only rows whose AsType equals 9301 are accepted; any other value throws, with the
            // whole row serialized as compact JSON in the message.
            if (item.AsType != 9301)
                throw new ArgumentException("SanadType is Out of range" + item.ToString(formattingEnum: Formatting.None));

            this.Quantity = (double)item.QT;
            // A missing PrdGuid becomes Guid.Empty, so ServiceGuid is never left unset by this
            // constructor.
            this.ServiceGuid = item.PrdGuid ?? Guid.Empty;
            this.Price = item.Price;
            this.Description = item.RowDesc;
        }

        public WebOrderService()
        {

        }

        public Guid ServiceGuid { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public string Description { get; set; }


        /// <summary>
        /// Multiplies in double, then rounds to a whole number with the default to-even rule, so
        /// 2.5 × 1 gives 2 and 1.5 × 1 gives 2.
        /// </summary>
        public decimal RowSum => (decimal)Math.Round(Quantity * (double)Price);

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid ServiceMoeinGuid { get; set; }
        public Guid ServiceTafsilGuid { get; set; }
        public decimal Discount { get; set; }
        public decimal VisitorPrice1 { get; set; }
        public decimal VisitorPrice2 { get; set; }
        public decimal VisitorPrice3 { get; set; }
        public decimal VisitorPrice4 { get; set; }
        public decimal Tax { get; set; }
        public decimal Avarez { get; set; }
        public Guid DecimalGuid { get; set; }
        public double DecimalQt { get; set; }
        public decimal DecimalPrice { get; set; }
    }
}

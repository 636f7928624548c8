/*
 * Holds one order line: product, quantity, price, discount, tax and extra charges, depot and
 * serial data, plus values computed on every read from those fields. RowSum rounds quantity times
 * price to a whole number and subtracts the discount. The four visitor-price percentages are
 * measured against that RowSum, while DiscountPercent is measured against the unrounded gross of
 * quantity times price. IsEdit and the computed percentages are marked to be skipped by JSON and
 * XML serialization, so only the stored fields and the unmarked computed values are written.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer.Models;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace PacketParser.Entities
{
    [Serializable]
    public class WebOrderDetail : Serializable<WebOrderDetail>, IOrderDetail
    {
        /// <summary>
        /// Used only as the factor 100 that turns a ratio into a percentage in the percent
        /// properties below.
        /// </summary>
        const int ChunckSizeKB = 100;

        /// <summary>
        /// Excluded from both JSON and XML output, so the flag stays with the in-memory instance
        /// and is false after deserialization.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public bool IsEdit { get; set; }

        /// <summary>
        /// ---DEPRECATED---
        /// شماره ردیف سند
        /// </summary>        
        [Obsolete("Use 'Guid' Instead.")]
        public int ID { get; set; }


        public WebOrderAbad AbadStr { get; set; }
        public System.Collections.Generic.List<WebPrdSerial> SerialStr { get; set; }
        public string TaxCode { get; set; }
        public string TaxName { get; set; }
        public int TaxUnitCode { get; set; }

        public string TaxUnitName { get; set; }

        public decimal TaxPercent { get; set; }

        public decimal AvarezPercent { get; set; }

        public int Ordinal { get; set; }//New 7/5/2017

        public int ProductId { get; set; }

        public string ProductName { get; set; }

        public Guid ProductGuid { get; set; }




        private decimal _Quantity;
        public decimal Quantity
        {
            get => _Quantity;
            set => _Quantity = value;
        }


        public decimal Price { get; set; }

        public decimal? Price2 { get; set; }



        public short DepotId { get; set; }


        public string Description { get; set; }


        public decimal Discount { get; set; }

        private decimal? _V2Qt;

        /// <summary>
        /// The getter returns null when nothing is set and the stored value otherwise, so it
        /// behaves exactly like the backing field.
        /// </summary>
        public decimal? V2Qt
        {
            get => _V2Qt.HasValue ? _V2Qt.Value : default(decimal?);
            set => _V2Qt = value;
        }
        public string Serial { get; set; }

        public decimal VisitorPrice1 { get; set; }

        public decimal VisitorPrice2 { get; set; }

        public decimal VisitorPrice3 { get; set; }

        public decimal VisitorPrice4 { get; set; }

        /// <summary>
        /// Recomputed on each read, so it always matches the four visitor prices currently set.
        /// </summary>
        public decimal TotalVisitorPrice { get => VisitorPrice1 + VisitorPrice2 + VisitorPrice3 + VisitorPrice4; }

        public decimal TotalHazinePrice
        {
            get;
            set;
        }
        public decimal Tax { get; set; }

        public decimal Avarez { get; set; }



        /// <summary>
        /// Math.Round on a decimal with no mode rounds midpoints to even. Example: Quantity 3,
        /// Price 1250.5 gives 3751.5, which rounds to 3752; a Discount of 52 leaves 3700. The
        /// discount is subtracted after rounding, so it is never rounded itself.
        /// </summary>
        public decimal RowSum => Math.Round((Quantity * Price), 0) - Discount;

        public decimal V2Price { get; set; }


        public decimal Hazine1Price { get; set; }

        public decimal Hazine2Price { get; set; }

        public decimal Hazine3Price { get; set; }

        public decimal Hazine4Price { get; set; }

        public decimal Hazine5Price { get; set; }

        public decimal DecimalQt { get; set; }

        public decimal DecimalPrice { get; set; }

        /// <summary>
        /// Whole-number product of DecimalQt and DecimalPrice with the same midpoint-to-even
        /// rounding as RowSum; no discount is taken off here.
        /// </summary>
        public decimal DecimalSum { get => Math.Round(DecimalQt * DecimalPrice, 0); }

        public EnPriceType PriceType { get; set; }
        public Guid DepotGuid { get; set; }

        [JsonIgnore, XmlIgnore]
        public float DiscountPercent
        {
            get
            {
                // A zero or negative gross returns 0 instead of dividing. Example: Quantity 2,
                // Price 500, Discount 150 gives 150 / 1000 * 100 = 15, kept to three decimals
                // before the cast to float.
                if (Quantity * Price > decimal.Zero)
                {
                    return (float)Math.Round(Discount / (Quantity * Price) * ChunckSizeKB, 3);
                }
                else
                {
                    return 0;
                }
            }
        }


        [JsonIgnore, XmlIgnore]
        public float VisitorPrice1Percent
        {
            get
            {
                // Measured against RowSum, which is after discount, not against the gross.
                // Example: RowSum 3700 and VisitorPrice1 370 give 10. A RowSum of zero or below,
                // such as a discount at least as large as the gross, yields 0. The other three
                // visitor percentages follow the same rule.
                if (RowSum > decimal.Zero)
                {
                    return (float)Math.Round(VisitorPrice1 / RowSum * ChunckSizeKB, 3);
                }
                else
                {
                    return 0;
                }
            }
        }
        [JsonIgnore, XmlIgnore]
        public float VisitorPrice2Percent
        {
            get
            {
                if (RowSum > decimal.Zero)
                {
                    return (float)Math.Round(VisitorPrice2 / RowSum * ChunckSizeKB, 3);
                }
                else
                {
                    return 0;
                }
            }
        }
        [JsonIgnore, XmlIgnore]
        public float VisitorPrice3Percent
        {
            get
            {
                if (RowSum > decimal.Zero)
                {
                    return (float)Math.Round(VisitorPrice3 / RowSum * ChunckSizeKB, 3);
                }
                else
                {
                    return 0;
                }
            }
        }

        [JsonIgnore, XmlIgnore]
        public float VisitorPrice4Percent
        {
            get
            {
                if (RowSum > decimal.Zero)
                {
                    return (float)Math.Round(VisitorPrice4 / RowSum * ChunckSizeKB, 3);
                }
                else
                {
                    return 0;
                }
            }
        }
        public Guid? VGuid { get; set; }

        /// <summary>
        /// راهکار واکشی اعشاری
        /// </summary>
        public Guid? DecimalGuid { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// New instances start with true, matching the DefaultValue attribute that serializers can
        /// compare against when deciding whether to write the value.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;//5 F:Closed->حالت مخفی شدن که در حال حاظر ندیده گرفته می شود . 
        public EntityChangeSt OrderDetState { get; set; }
        public OrderDetailSerializedData SerialzedData { get; set; }
    }
}

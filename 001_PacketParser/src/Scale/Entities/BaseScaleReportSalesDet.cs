/*
 * One detail row of a sales report, with on-scale and accounting amounts side by side; only
 * DiscountPercent and QtString are computed.
 */
using PacketParser.Scale.Entities.Interfaces.Reports;
using System;

namespace PacketParser.Scale.Entities
{
    public class BaseScaleReportSalesDet : IReportSaleDet
    {
        public decimal AccountingDiscount { get; set; }
        public decimal AccountingTax { get; set; }
        public decimal AccountingTotalPrice { get; set; }
        public decimal AccountingUnitPrice { get; set; }
        public decimal DiscountOnScale { get; set; }
        /// <summary>
        /// Divides DiscountOnScale by Qt × UnitPriceOnScale, rounds the ratio to 3 decimals, then
        /// multiplies by 100, so the result has at most one decimal place. Example: Qt 3, unit 100,
        /// discount 100 gives 0.333, so 33.3. A zero or negative base returns 0 instead of
        /// dividing.
        /// </summary>
        public decimal DiscountPercent 
        {
            get
            {
                if (this.Qt * (double)UnitPriceOnScale <= 0)
                    return 0m;
                return (new decimal(100) * Math.Round((DiscountOnScale) / ((decimal)(Qt * (double)UnitPriceOnScale)),3));
            } 
        }
        public int Id { get; set; }
        public int IM { get; set; }
        public short Order { get; set; }
        public int PluNo { get; set; }
        public string PrdCode { get; set; }
        public Guid PrdGuid { get; set; }
        public string PrdName { get; set; }
        public double Qt { get; set; }
        /// <summary>
        /// Uses the current culture's ToString. With a "." separator, 1.25 gives "1/25"; other
        /// separators are left as they are.
        /// </summary>
        public string QtString => this.Qt.ToString().Replace(".", "/");
        public int ScaleId { get; set; }
        public decimal TaxOnScale { get; set; }
        public decimal TotalPriceOnScale { get; set; }
        public string UnitName { get; set; }
        public decimal UnitPriceOnScale { get; set; }
    }
}

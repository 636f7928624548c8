/*
 * Describes one product as sent to a scale. The Barcode setter normalises input and rejects
 * anything longer than 13 characters, CodeOnScale is the Id as text, and IsValidEAN13Barcode tests
 * only the stored length.
 */
using PacketParser.Scale.Entities.Interfaces;
using System;

namespace PacketParser.Scale.Entities
{
    public class BaseScaleProduct : IScaleProduct
    {
        public BaseScaleProduct()
        {
        }

        private string barcode;
        public string Barcode
        {
            get
            {
                return barcode;
            }
            // Null becomes "". Other input goes through Text.FixString, then Text.RemoveNoNumbers.
            // A result longer than 13 throws ArgumentException before assignment, so the previous
            // barcode stays.
            set
            {
                var fixedValue = value == null ? null : Text.FixString(value);
                value = (fixedValue == null ? null : Text.RemoveNoNumbers(fixedValue, "")) ?? "";
                if (value.Length > 13)
                    throw new ArgumentException("value:" + value + " for barcode is not valid");
                this.barcode = value;
            }
        }
        public string CodeOnScale => this.Id.ToString();
        public string Description { get; set; }
        public short GroupId { get; set; }
        public Guid Guid { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Checks length 13 only; the check digit is not verified.
        /// </summary>
        public bool IsValidEAN13Barcode =>
            !string.IsNullOrEmpty(this.Barcode) && this.Barcode.Length == 13;
        public bool IsWeight { get; set; }
        public string Name { get; set; }
        public decimal PriceOriginal { get; set; }
        public bool St { get; set; }
        public short VahedId { get; set; }
        public string Code { get; set; }
    }
}

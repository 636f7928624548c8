/*
 * Price record for a product: its own Guid, the product's Guid, name and code, RegularPrice and
 * DateM. DateSh is derived from DateM on each read.
 */
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class ProductPriceUpdateModel
    {
        public Guid Guid { get; set; }

        public Guid ProductGuid { get; set; }

        public string ProductName { get; set; }

        public string ProductCode { get; set; }
        public decimal RegularPrice { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh => Calendar.MiladiToShamsi(DateM);
    }
}

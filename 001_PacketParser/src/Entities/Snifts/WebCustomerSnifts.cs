/*
 * Three linked lookup shapes: a product carries its code, name, price and percentages plus a
 * WebOrderSnifts for its last purchase, which points to the seller as a WebCustomerSnifts with its
 * tafsil numbers. None of the classes has logic or initializers, so nested objects and the list
 * are null until filled.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.Snifts
{
    public class WebCustomerSnifts
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Title { get; set; }
        public string Group { get; set; }
        public List<WebTafsilNumbers> TafsilNumberList { get; set; }

    }

    public class WebOrderSnifts
    {
        /// <summary>
        /// Nullable, so null can mark an absent date; the decimal fields have no such marker and
        /// read 0 when unset.
        /// </summary>
        public DateTime? LastOrderDate { get; set; }
        public decimal LastBuyPrice { get; set; }
        public decimal LastBuyTaxPercent { get; set; }
        public decimal LastBuyAvarezPercent { get; set; }
        public decimal LastBuyDiscountPercent { get; set; }
        public WebCustomerSnifts Seller { get; set; }
    }

    public class WebProductSnift
    {
        public Guid Guid { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string GroupName { get; set; }
        public string VahedName { get; set; }
        public decimal Price { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal AvarezPercent { get; set; }
        public WebOrderSnifts LastOrderBuy { get; set; }
    }



}

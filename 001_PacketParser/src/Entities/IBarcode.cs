/*
 * Property contract for a barcode entry that extends no base interface.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace PacketParser.Entities
{
    public interface IBarcode
    {
        string BarCode { get; set; }

        DateTime CreateDate { get; set; }

        string Description { get; set; }
        
        DateTime ExpireDate { get; set; }

        string Name { get; set; }

        /// <summary>
        /// Price and Quantity are decimal, while PriceType and Type use two separate enums.
        /// </summary>
        decimal Price { get; set; }

        EnPriceType PriceType { get; set; }

        decimal Quantity { get; set; }

        BarcodePriceType Type { get; set; }

        /// <summary>
        /// DepotGuid is nullable, so an entry may carry no depot link.
        /// </summary>
        Guid? DepotGuid { get; set; }


    }
}

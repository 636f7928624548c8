/*
 * Invoice line contract. RowSum, DecimalSum and TotalVisitorPrice have only getters and are
 * computed by the implementer. The settable inputs are the four VisitorPrice slots, the five
 * Hazine prices, TotalHazinePrice, Avarez, TaxPercent, AvarezPercent, and the Decimal quantity and
 * price.
 */
using System;

namespace PacketParser.Entities
{
    public interface IOrderDetail : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid
    {

        /// <summary>
        /// Price2 is nullable, so a line may carry no second price.
        /// </summary>
        decimal? Price2 { get; set; }

        string Description { get; set; }

        decimal VisitorPrice1 { get; set; }

        decimal VisitorPrice2 { get; set; }

        decimal VisitorPrice3 { get; set; }

        decimal VisitorPrice4 { get; set; }

        decimal TotalVisitorPrice { get; }

        decimal TotalHazinePrice { get; set; }

        decimal Avarez { get; set; }

        decimal RowSum { get; }

        decimal V2Price { get; set; }

        decimal Hazine1Price { get; set; }

        decimal Hazine2Price { get; set; }

        decimal Hazine3Price { get; set; }

        decimal Hazine4Price { get; set; }

        decimal Hazine5Price { get; set; }

        Guid? DecimalGuid { get; set; }

        decimal DecimalQt { get; set; }

        decimal DecimalPrice { get; set; }

        decimal DecimalSum { get; }

        EnPriceType PriceType { get; set; }

        /// <summary>
        /// Each line keeps its own EntityChangeSt in OrderDetState, and Ordinal is a plain settable
        /// int.
        /// </summary>
        EntityChangeSt OrderDetState { get; set; }

        int Ordinal { get; set; }

        decimal TaxPercent { get; set; }


        decimal AvarezPercent { get; set; }
    }
}

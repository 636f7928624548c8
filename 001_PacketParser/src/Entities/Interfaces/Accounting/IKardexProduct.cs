/*
 * Contract for one movement row of a product in a depot. It holds the source document (SanadGuid,
 * SanadType, DetailGuid), a date, VorodQT and KhorojQT quantities and a unit price, with the Rem*,
 * *Sood, RowSum, TotalHazine and Avarez values left nullable. It does not extend IHasJustGuid, so
 * it declares Guid itself.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IKardexProduct
    {
        Guid Guid { get; set; }
        Guid DepotGuid { get; set; }
        DateTime DateM { get; set; }
        decimal Discount { get; set; }
        decimal Fare { get; set; }
        decimal VisitorPrice { get; set; }
        decimal Tax { get; set; }
        Guid SanadGuid { get; set; }

        Document SanadType
        {
            get;
            set;
        }

        Guid DetailGuid { get; set; }
        decimal VorodQT { get; set; }
        decimal KhorojQT { get; set; }
        decimal UnitPrice { get; set; }
        /// <summary>
        /// These nullable decimals keep null apart from 0, so totals built from them must treat
        /// null explicitly.
        /// </summary>
        decimal? RemQT { get; set; }
        decimal? UnitSood { get; set; }
        decimal? TotalSood { get; set; }
        decimal? RowSood { get; set; }
        decimal? RemUnitPrice { get; set; }
        decimal? RowSum { get; set; }
        decimal? RemTotalPrice { get; set; }
        Guid? UserGuid { get; set; }
        string Description { get; set; }
        string RDescription { get; set; }
        /// <summary>
        /// ID2 is a string here, while IBaseKhazaneReport.Id2 is an int.
        /// </summary>
        string ID2 { get; set; }
       decimal? TotalHazine { get; set; }
        string Serial { get; set; }
        decimal? Avarez { get; set; }
        Guid? TafsilGuid { get; set; }
        Guid? MoeinGuid { get; set; }
        decimal AmaniCount { get; set; }
        decimal V2Qt { get; set; }
    }
}

/*
 * Declares the read-write properties a record implementation must expose, on top of those from
 * IHasGuid, IHasModified, IHasStatus and IHasJustGuid.
 */
#region using

using System;
using System.ComponentModel.DataAnnotations.Schema;
using PacketParser.Entities.Interfaces;
#endregion

namespace PacketParser.Entities
{
    public interface IAghsatAshkhas : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        int Id2 { get; set; }
        Guid TafsilGuid { get; set; }
        /// <summary>
        /// HType reuses HesabType, whose default value is All rather than None.
        /// </summary>
        HesabType HType { get; set; }
        string Description { get; set; }
        DateTime DateSarResid { get; set; }
        DateTime Date { get; set; }
        Guid UserGuid { get; set; }
        /// <summary>
        /// ReceptionGuid is the only nullable link here; TafsilGuid, UserGuid and GuidGroup cannot
        /// be null.
        /// </summary>
        Guid? ReceptionGuid { get; set; }
        /// <summary>
        /// Price, PriceMande, PriceSum and VajhEltezam are decimal, so no binary floating-point
        /// rounding applies to them.
        /// </summary>
        decimal Price { get; set; }
        bool Checked { get; set; }
        int TypePardakht { get; set; }
        string Mounth { get; set; }
        int Count { get; set; }
        Guid GuidGroup { get; set; }
        decimal PriceMande { get; set; }
        decimal PriceSum { get; set; }
        EnRasGiriType RasGiriType { get; set; }
        decimal VajhEltezam { get; set; }
    }
}

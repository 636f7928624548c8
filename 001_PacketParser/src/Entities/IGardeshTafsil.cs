/*
 * Row contract that pairs Debit and Credit amounts with a Rem value, a required KolGuid and
 * MoeinGuid plus an optional TafsilGuid. It links to other records through the nullable AsGuid and
 * VGuid and the required DetailGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface IGardeshTafsil : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid
    {
        int RowIndex { get; set; }

        DateTime Date { get; set; }

        Guid? DepotGuid { get; set; }

        string Description { get; set; }

        Guid? AsGuid { get; set; }

        /// <summary>
        /// AsType is a raw short, while EnAsType and AsTypeEnum carry typed Document and
        /// DocumentDet values; nothing in the contract ties the three together.
        /// </summary>
        short AsType { get; set; }

        Document EnAsType { get; set; }
        DocumentDet AsTypeEnum { get; set; }

        decimal Debit { get; set; }

        decimal Credit { get; set; }

        int SanadNO { get; set; }

        int SanadSt { get; set; }

        string Serial { get; set; }

        decimal Price { get; set; }

        decimal Discount { get; set; }

        int Id2 { get; set; }

        /// <summary>
        /// QT and QT2 sit beside DecimalQt and DecimalPrice, and those two pair with the optional
        /// DecimalGuid.
        /// </summary>
        decimal QT { get; set; }

        decimal QT2 { get; set; }

        decimal Bazaryab { get; set; }

        Guid? VGuid { get; set; }

        string SanadDesc { get; set; }

        DateTime DateMoaser { get; set; }

        decimal Rem { get; set; }

        Guid? DecimalGuid { get; set; }

        string RowDesc { get; set; }

        Guid? TafsilGuid { get; set; }

        Guid MoeinGuid { get; set; }

        Guid KolGuid { get; set; }

        Guid UGuid { get; set; }

        decimal DecimalPrice { get; set; }

        decimal DecimalQt { get; set; }

        Guid DetailGuid { get; set; }
    }
}

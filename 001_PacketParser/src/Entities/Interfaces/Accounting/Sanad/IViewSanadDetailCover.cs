/*
 * One row of a detail view that puts document-level fields (Date, AsGuid, SanadNo, SanadSt, Id2,
 * SanadDesc, CashierGuid) next to row-level ones: Qt, Qt2, Price, RDiscount, RBazaryab, product,
 * depot, unit and decimal data, Serial and RDesc. Debit and credit sides both hold nullable Moein
 * and Tafsil Guids.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Sanad
{
    public interface IViewSanadDetailCover : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        Guid? DebitMoeinGuid { get; set; }
        Guid?DebitTafsilGuid { get; set; }
        DateTime Date { get; set; }
        Guid AsGuid { get; set; }
        /// <summary>
        /// AsType is a DocumentDet while AsTypeDocument below is a Document, so each row carries
        /// both kinds of type.
        /// </summary>
        DocumentDet AsType { get; set; }
        decimal Debit { get; set; }
        decimal Credit { get; set; }
        Guid? CashierGuid { get; set; }
        int SanadNo { get; set; }
        SanadSt SanadSt { get; set; }
        int Id2 { get; set; }
        Guid? CreditMoeinGuid { get; set; }
        Guid? CreditTafsilGuid { get; set; }
        decimal Qt {get;set;}
        decimal Price {get;set;}
        decimal Qt2 {get;set;}
        decimal RDiscount {get;set;}
        decimal RBazaryab {get;set;}
        string Serial {get;set;}
        string SanadDesc {get;set;}
        string RDesc {get;set;}
        Guid? ProductGuid {get;set;}
        Guid? DepotGuid {get;set;}
        Guid? VahedGuid { get; set; }
        /// <summary>
        /// DateMoaser and every Guid link on this row other than AsGuid are nullable, so those
        /// values may be absent.
        /// </summary>
        DateTime? DateMoaser {get;set;}
        Guid? DecimalGuid { get; set; }
        decimal DecimalQt { get; set; }
        decimal DecimalPrice { get; set; }
        Guid? DetailGuid { get; set; }

        Document AsTypeDocument { get; set; }
        
        /// <summary>
        /// TafsilGuid2 to TafsilGuid4 are nullable extras beside the debit and credit Tafsil Guids.
        /// </summary>
        Guid? TafsilGuid2 {get;set;}
        Guid? TafsilGuid3 {get;set;}
        Guid? TafsilGuid4 {get;set;}
    }
}

/*
 * Invoice header contract. Settable fields hold account links (Moein and Tafsil Guids for B1 to
 * B4, five Hazine slots, Avarez, Tax, Fare, Product and Discount), customer text, device
 * identifiers and tax reporting state. Every amount, such as Sum, SumKala, Tax, TotalSum and the
 * per-slot totals, has only a getter, so implementers compute them and callers cannot overwrite
 * them. It also implements IHasSanadNo and exposes AutoTitle, which returns a title string for a
 * given ENAction.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface IOrder : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid, Interfaces.IHasSanadNo
    {

        Guid? AghsatGuid { get; set; }

        /// <summary>
        /// AndroidIme is text while AndroidImeLong holds a long; nothing in the contract keeps the
        /// two in step.
        /// </summary>
        string AndroidIme { get; set; }

        long AndroidImeLong { get; set; }

        decimal Avarez { get; }

        string AutoTitle(ENAction act);

        /// <summary>
        /// B1 to B4 are read-only amounts, and each has its own nullable Moein and Tafsil Guids
        /// that callers set.
        /// </summary>
        decimal B1 { get; }

        Guid? B1MoeinGuid { get; set; }

        Guid? B1TafsilGuid { get; set; }

        Guid? B3TafsilGuid { get; set; }

        Guid? B4TafsilGuid { get; set; }

        Guid? B2MoeinGuid { get; set; }

        Guid? B3MoeinGuid { get; set; }

        Guid? B4MoeinGuid { get; set; }

        decimal B2 { get; }

        decimal B3 { get; }

        decimal B4 { get; }

        string BarnameNo { get; set; }

        string BazaryabFullName { get; }

        string CpuSerial { get; set; }

        /// <summary>
        /// No setter, so callers cannot assign DateSab through this contract.
        /// </summary>
        DateTime DateSabt { get; }

        string Description { get; set; }

        decimal Discount { get; set; }

        decimal DiscountRows { get; }

        Document FactorType { get; set; }

        short DailyFactorNo { get; set; }

        Guid? HazineTafsilGuid1 { get; set; }

        Guid? HazineTafsilGuid2 { get; set; }

        Guid? HazineTafsilGuid3 { get; set; }

        Guid? HazineTafsilGuid4 { get; set; }

        Guid? HazineTafsilGuid5 { get; set; }

        Guid? HazineMoeinGuid1 { get; set; }

        Guid? HazineMoeinGuid2 { get; set; }

        Guid? HazineMoeinGuid3 { get; set; }

        Guid? HazineMoeinGuid4 { get; set; }

        Guid? HazineMoeinGuid5 { get; set; }

        /// <summary>
        /// Nullable, so besides true and false the value can be left unset.
        /// </summary>
        bool? DeliveryStatus { get; set; }

        ENSource Source { get; set; }

        string HddSerial { get; set; }

        Guid MoeinGuid { get; set; }

        /// <summary>
        /// Read-only here, though IPardakht declares IsTemp with a setter.
        /// </summary>
        bool IsTemp { get; }

        string Ip { get; set; }

        decimal Keraye { get; set; }

        Guid? AvarezTafsilGuid { get; set; }

        Guid? AvarezMoeinGuid { get; set; }

        Guid? TaxTafsilGuid { get; set; }

        Guid? TaxMoeinGuid { get; set; }

        string CustName { get; set; }

        string CustFamily { get; set; }

        string CustMobile { get; set; }

        string CustAddress { get; set; }

        string CustZipCode { get; set; }

        string CustTell { get; set; }

        PaymentMethod PaymentMethod { get; set; }

        string SellerFactorNo { get; set; }

        DateTime? TransferDate { get; set; }

        Guid? FareMoeinGuid { get; set; }

        Guid? FareTafsilGuid { get; set; }

        string LkSerial { get; set; }

        /// <summary>
        /// ProductMoeinGuid and DiscountMoeinGuid are required while their Tafsil Guids are
        /// optional, the same pattern as the header's own required MoeinGuid.
        /// </summary>
        Guid ProductMoeinGuid { get; set; }

        Guid? ProductTafsilGuid { get; set; }

        Guid DiscountMoeinGuid { get; set; }

        Guid? DiscountTafsilGuid { get; set; }

        int AttachmentNo { get; set; }

        /// <summary>
        /// PardakhtGuid and ReceptionGuid are read-only and nullable, so either may be absent and
        /// callers cannot set them here.
        /// </summary>
        Guid? PardakhtGuid { get; }

        /// <summary>
        /// IOrderDetail carries its own PriceType of the same EnPriceType, so a header and its
        /// lines can each hold a value.
        /// </summary>
        EnPriceType PriceType { get; set; }

        short PrintCount { get; set; }

        DateTime? PrintDate { get; set; }

        Guid? ReceptionGuid { get; }

        SanadSt SanadSt { get; set; }

        decimal Sum { get; }

        decimal SumKala { get; }

        int TasvieDay { get; set; }

        decimal Tax { get; }

        decimal TotalBazaryab { get; }

        decimal TotalDiscount { get; }

        decimal TotalHazine { get; }

        decimal TotalHazine1 { get; }

        decimal TotalHazine2 { get; }

        decimal TotalHazine3 { get; }

        decimal TotalHazine4 { get; }

        decimal TotalHazine5 { get; }

        decimal TotalSum { get; }

        Guid UserAccGuid { get; set; }

        short StatusId { get; set; }

        Guid? IntroductionMethodGuid { get; set; }

        bool SanadAffective { get; set; }

        bool KardexAffective { get; set; }

        /// <summary>
        /// TaxResult, TaxSendDate, TaxRefrenceNumber, TaxResultErrorCode and TaxResultMessage are
        /// all settable, and TaxSendDate is nullable, so the order stores whatever result the
        /// caller writes back.
        /// </summary>
        EnTaxResult TaxResult { get; set; }

        DateTime? TaxSendDate { get; set; }

        string TaxRefrenceNumber { get; set; }

        string TaxResultErrorCode { get; set; }

        string TaxResultMessage { get; set; }

        /// <summary>
        /// An int Id sits beside the Guid identity of the shared interfaces; IOrderDetail declares
        /// no such int.
        /// </summary>
        Int32 Id { get; set; }

        string TaxOrderId { get; set; }

        string TaxUid { get; set; }
    }
}

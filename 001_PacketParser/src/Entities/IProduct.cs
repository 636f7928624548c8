/*
 * Declares the full product record by extending the compact product interface with purchase
 * prices, per-level sell adjustments, size and weight, content and keywords, linked guids and sync
 * fields. Code that needs only names, codes and the eight sell prices can hold the compact view.
 * Code that edits the whole record works through this interface. Every member is a read-write
 * property, so storage and validation are left to implementers.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface IProduct : IProductCompact
    {
        bool AutoSellSt { get; set; }
        /// <summary>
        /// BPercent runs 1 to 4, while the Buy prices below run 1 to 3 plus a separate BuyLast, so
        /// loops over these groups need their own bounds.
        /// </summary>
        decimal BPercent1 { get; set; }
        decimal BPercent2 { get; set; }
        decimal BPercent3 { get; set; }
        decimal BPercent4 { get; set; }
        decimal Buy1 { get; set; }
        decimal Buy2 { get; set; }
        decimal Buy3 { get; set; }
        decimal BuyLast { get; set; }
        DateTime CreateDate { get; set; }
        string FullContent { get; set; }
        decimal Height { get; set; }
        bool IsSerial { get; set; }
        decimal KardexPrice { get; set; }
        string Keywords { get; set; }
        string MetaDesc { get; set; }
        ProductMojodiSt Mojodi { get; set; }
        string OtherPics { get; set; }
        string QuickText { get; set; }
        bool ScaleSt { get; set; }
        decimal Score { get; set; }
        /// <summary>
        /// SellKasr1 to SellKasr8 run parallel to Sell1 to Sell8 of the compact interface, one per
        /// sell level, as do SellSood1 to SellSood8 below.
        /// </summary>
        decimal SellKasr1 { get; set; }
        decimal SellKasr2 { get; set; }
        decimal SellKasr3 { get; set; }
        decimal SellKasr4 { get; set; }
        decimal SellKasr5 { get; set; }
        decimal SellKasr6 { get; set; }
        decimal SellKasr7 { get; set; }
        decimal SellKasr8 { get; set; }
        decimal SellSood1 { get; set; }
        decimal SellSood2 { get; set; }
        decimal SellSood3 { get; set; }
        decimal SellSood4 { get; set; }
        decimal SellSood5 { get; set; }
        decimal SellSood6 { get; set; }
        decimal SellSood7 { get; set; }
        decimal SellSood8 { get; set; }
        /// <summary>
        /// Eight numbered string properties, the same count as the sell levels.
        /// </summary>
        string T1 { get; set; }
        string T2 { get; set; }
        string T3 { get; set; }
        string T4 { get; set; }
        string T5 { get; set; }
        string T6 { get; set; }
        string T7 { get; set; }
        string T8 { get; set; }
        /// <summary>
        /// V3Qt and V4Qt pair with the nullable V3Guid and V4Guid below, continuing the V2Guid and
        /// V2Qt pair of the compact interface.
        /// </summary>
        decimal V3Qt { get; set; }
        decimal V4Qt { get; set; }
        decimal Width { get; set; }
        decimal Weight { get; set; }
        Guid? V3Guid { get; set; }
        Guid? V4Guid { get; set; }
        Guid? MasterGuid { get; set; }
        short PartitionId { get; set; }
        PayementType PayementType { get; set; }
        string Sku { get; set; }
        string Slug { get; set; }
        Guid? TolidFormulaGuid { get; set; }
        int Version { get; set; }
        /// <summary>
        /// Nullable, so a product with no recorded send time holds null rather than a default date.
        /// </summary>
        DateTime? SendToServerDate { get; set; }
        decimal Length { get; set; }
        decimal RegularPrice { get; set; }
    }
}

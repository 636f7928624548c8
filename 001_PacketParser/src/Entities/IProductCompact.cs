/*
 * Declares the compact product view that the full product interface extends: code, IdProduct,
 * name, picture, eight priced sell levels, GuidGroup and GuidVahed links, tax flag, tags, type and
 * server status, on top of IHasGuid, IHasModified, IHasStatus and IHasJustGuid.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    

    public interface IProductCompact : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        bool Special { get; set; }
        long Code{ get; set; }
        string Description{ get; set; }
        decimal DiscountPercent{ get; set; }
        string IdProduct{ get; set; }
        string Name{ get; set; }
        string Pic{ get; set; }
        /// <summary>
        /// Each SellN pairs with a SellNQt property, for N from 1 to 8.
        /// </summary>
        decimal Sell1{ get; set; }
        decimal Sell1Qt{ get; set; }
        decimal Sell2{ get; set; }
        decimal Sell2Qt{ get; set; }
        decimal Sell3{ get; set; }
        decimal Sell3Qt{ get; set; }
        decimal Sell4{ get; set; }
        decimal Sell4Qt{ get; set; }
        decimal Sell5{ get; set; }
        decimal Sell5Qt{ get; set; }
        decimal Sell6{ get; set; }
        decimal Sell6Qt{ get; set; }
        decimal Sell7{ get; set; }
        decimal Sell7Qt{ get; set; }
        decimal Sell8{ get; set; }
        decimal Sell8Qt{ get; set; }
        /// <summary>
        /// V2Guid is nullable while V2Qt is not, so the quantity still holds a value when the link
        /// is null.
        /// </summary>
        Guid? V2Guid{ get; set; }
        decimal V2Qt{ get; set; }
        Guid GuidGroup{ get; set; }
        Guid GuidVahed { get; set; }
        decimal OrderPoint { get; set; }
        bool IsTax { get; set; }
        string Tags { get; set; }
        EnProductType Type { get; set; }
        ServerStatusForClient ServerStatus { get; set; }
    }
}

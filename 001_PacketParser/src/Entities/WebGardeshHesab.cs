/*
 * Holds one row of entry data and copies such rows between instances. The row has debit, credit,
 * price, quantities, dates, ids and display strings. MapAsync fills a destination from the
 * source's settable properties, creating the destination when none is given, and maps the nested
 * LstTafsiliItems list through GardeshTafsil's own list mapper. MapListAsync passes a whole
 * sequence to MapperUtilities.MapListAsync with this instance as the item mapper. The two
 * GetPacketAction methods turn a short code into the GardeshHesab enum's name or display text.
 */
using PacketParser.Entities.Accounting;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
#nullable enable
namespace PacketParser.Entities
{
    public class WebGardeshHesab : IGardeshHesab, IItemAsyncMapper<WebGardeshHesab, WebGardeshHesab>
    {
        /// <summary>
        /// There is no try/catch here: the cast does not fail, and a code with no named member
        /// comes back as its digits.
        /// </summary>
        public string GetPacketActionEnumName(short action) => ((GardeshHesab)action).ToString();
        /// <summary>
        /// Display text comes from Utilities.GetDisplay; anything it throws reaches the caller
        /// unlogged.
        /// </summary>
        public string GetPacketActionName(short action) => Utilities.GetDisplay((GardeshHesab)action);
        public Guid? AsGuid { get; set; }
        public Document AsType { get; set; }
        public DocumentDet AsTypeEnum { get; set; }
        public string? AutoDescriptionShort { get; set; }
        public decimal Bazaryab { get; set; }
        public decimal Credit { get; set; }
        public string? CreditForDisplay { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateMoaser { get; set; }
        public string? DateMoaserSh { get; set; }
        public string? DateSh { get; set; }
        public decimal Debit { get; set; }
        public string? DebitForDisplay { get; set; }
        public Guid DecimalGuid { get; set; }
        public short depId { get; set; }
        public Guid DepotGuid { get; set; }
        public string? DescForDisplay { get; set; }
        public string? Description { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// It has no setter and nothing here assigns it, so MapAsync cannot copy it.
        /// </summary>
        public string? DiscountForDisplay { get; }
        public decimal DiscountPercent { get; set; }
        public Guid Guid { get; set; }
        public int Id2 { get; set; }
        public bool Ischecked { get; set; }
        public bool IsFactor { get; set; }
        public Guid KolGuid { get; set; }
        public DateTime Modified { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public IProduct? PrdInfo { get; set; }
        public decimal Price { get; set; }
        public string? PriceForDisplay { get; set; }
        public decimal QT { get; set; }
        public decimal QT2 { get; set; }
        public decimal Rem { get; set; }
        public string? RemForDisplay { get; set; }
        public string? RowDesc { get; set; }
        public string? RowSumForDisplay { get; set; }
        public string? SanadDesc { get; set; }
        public int SanadNO { get; set; }
        public int SanadSt { get; set; }
        public string? Serial { get; set; }
        public decimal Sood { get; set; }
        public Guid? TafsilGuid { get; set; }
        public List<GardeshTafsil>? LstTafsiliItems { get; set; }
        public string? TafsiliItems { get; set; }
        public string? TafsilItemName { get; set; }
        public string? Tashkhis { get; set; }
        public Guid UGuid { get; set; }
        public string? UserName { get; set; }
        public string? vahedForDisplay { get; set; }
        public Guid VGuid { get; set; }
        /// <summary>
        /// Returns null when source is null and leaves any given destination untouched. Otherwise
        /// it writes into destination, or into a new instance, and returns that object.
        /// contextGuid, tranName and token are used only for the nested list. Exceptions are logged
        /// and rethrown.
        /// </summary>
        public async Task<WebGardeshHesab?> MapAsync(
            string contextGuid,
            WebGardeshHesab? source,
            WebGardeshHesab? destination = null,
            string tranName = "",
            CancellationToken token = default)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Passing an existing destination updates that object in place, and the same
                // reference is returned.
                if (destination == null)
                {
                    destination = new WebGardeshHesab();
                }

                // Properties are assigned one by one, so a property added to the class also needs
                // a line here. Without that line, an updated destination keeps its old value.
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.AutoDescriptionShort = source.AutoDescriptionShort;
                destination.Bazaryab = source.Bazaryab;
                destination.Credit = source.Credit;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.Date = source.Date;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.DateSh = source.DateSh;
                destination.Debit = source.Debit;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DecimalGuid = source.DecimalGuid;
                destination.depId = source.depId;
                destination.DepotGuid = source.DepotGuid;
                destination.DescForDisplay = source.DescForDisplay;
                destination.Description = source.Description;
                destination.Discount = source.Discount;
                destination.DiscountPercent = source.DiscountPercent;
                destination.Guid = source.Guid;
                destination.Id2 = source.Id2;
                destination.Ischecked = source.Ischecked;
                destination.IsFactor = source.IsFactor;
                destination.KolGuid = source.KolGuid;
                destination.Modified = source.Modified;
                destination.MoeinGuid = source.MoeinGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.Price = source.Price;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Rem = source.Rem;
                destination.RemForDisplay = source.RemForDisplay;
                destination.RowDesc = source.RowDesc;
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.SanadDesc = source.SanadDesc;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Sood = source.Sood;
                destination.TafsilGuid = source.TafsilGuid;
                destination.TafsiliItems = source.TafsiliItems;
                destination.TafsilItemName = source.TafsilItemName;
                destination.Tashkhis = source.Tashkhis;
                destination.UGuid = source.UGuid;
                destination.UserName = source.UserName;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.VGuid = source.VGuid;
                // PrdInfo is an interface-typed reference, so after this line source and
                // destination point at the same product object.
                destination.PrdInfo = source.PrdInfo;

                // A non-null list is mapped into a fresh list rather than shared with the source.
                // When the source list is null, the destination keeps whatever list it already
                // had.
                if (source.LstTafsiliItems != null)
                {
                    destination!.LstTafsiliItems = await new GardeshTafsil().MapListAsync(contextGuid,
                        source.LstTafsiliItems,
                        new List<GardeshTafsil>(),
                        tranName,
                        token)!;
                }
            }
            catch (Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                throw;
            }

            return destination;
        }
        #region MapListAsync
        /// <summary>
        /// Passes this instance to MapperUtilities.MapListAsync as the item mapper, along with the
        /// caller's destination list and tranName.
        /// </summary>
        public Task<List<WebGardeshHesab>?> MapListAsync(string contextGuid,
            IEnumerable<WebGardeshHesab>? source,
            List<WebGardeshHesab>? destination = null,
            string tranName = "",
            CancellationToken token = default)
        {
            return MapperUtilities.MapListAsync(source, contextGuid, this, destination, tranName, 20);
        }
        #endregion
    }
}

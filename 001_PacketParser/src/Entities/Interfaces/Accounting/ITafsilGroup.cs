/*
 * Group with Name, Description, Tbl and an Int64 CodeMin to CodeMax range, eight required Moein
 * Guids (Sell, Buy, BackSell, BackBuy, Reception, Pardakht and two Amani ones), plus ServerStatus,
 * an EnTafsilGroupType Type and an Int16 Id.
 */
using PacketParser.Entities.SerializeData;
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsilGroup : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Name { get; set; }
        string Description { get; set; }
        string Tbl { get; set; }
        Int64 CodeMin { get; set; }
        Int64 CodeMax { get; set; }
        bool Checked { get; set; }
        Guid MoeinSellGuid { get; set; }
        Guid MoeinBuyGuid { get; set; }
        Guid MoeinBackSellGuid { get; set; }
        Guid MoeinBackBuyGuid { get; set; }
        Guid MoeinReceptionGuid { get; set; }
        Guid MoeinPardakhtGuid { get; set; }
        Guid MoeinAmaniMaNazdDigaranGuid { get; set; }
        Guid MoeinAmaniDigaranNazdMaGuid { get; set; }
        ServerStatusForClient ServerStatus { get; set; }
        EnTafsilGroupType Type { get; set; }
        Int16 Id { get; set; }
        /// <summary>
        /// DefualtBazaryabGuidInTafsilGroup comes from PacketParser.Entities.SerializeData, the
        /// reason that namespace is imported.
        /// </summary>
        DefualtBazaryabGuidInTafsilGroup BazaryabDefaultGuid { get; set; }
    }
}

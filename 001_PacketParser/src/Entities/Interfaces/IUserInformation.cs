/*
 * Profile of a logged-in user and their site: ids and Guids, register and expire dates, URLs, site
 * type, sync and last-saved state, customer and order objects, print styles, meta and script text,
 * social and media links, and payment, Baje and Hesabyar settings. Reference-typed members such as
 * Order, CustomerInfo and the lists can be null until they are set, so callers need to check them.
 * Several distinct Guids (UserAccGuid, UserAccountingGuid, CashierGuid, UserDepGuid, TafsilGuid)
 * sit side by side, so the right one must be chosen at each use.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Accounting;
using PacketParser.Settings.Host;
using PacketParser.Settings.PayOnline;

namespace PacketParser.Entities.Interfaces
{
    public interface IUserInformation
    {
        string CacheApiURL { get; set; }
        /// <summary>
        /// DepId is a short here, while IWooMapping.DepId is an int, so a value above 32767 cannot
        /// be copied from there into this field.
        /// </summary>
        short DepId { get; set; }
        string PaymentURL { get; set; }
        string UserName { get; set; }
        string UserEmail { get; set; }
        string UserMobile { get; set; }
        int UserId { get; set; }
        Guid UserAccGuid { get; set; }
        Guid CashierGuid { get; set; }
        Guid UserDepGuid { get; set; }
        /// <summary>
        /// The register and expire dates are non-nullable DateTime values, so an unset date reads
        /// as DateTime.MinValue.
        /// </summary>
        DateTime UserRegisterDateM { get; set; }
        DateTime UserExpireDateM { get; set; }
        string RelativePath { get; set; }
        string UserDescription { get; set; }
        bool GpsEnable { get; set; }
        string SiteUrl { get; set; }
        SiteType SiteType { get; set; }
        bool AndroidPrint { get; set; }
        Sync SyncInfo { get; set; }
        ENSource Source { get; set; }
        LastSavedNumbers LastSaved { get; set; }
        WebCus CustomerInfo { get; set; }
        WebOrder Order { get; set; }
        List<AndroidPrintStyle> AndroidPrintStyles { get; set; }
        bool IsHaveTicketting { get; set; }
        WebHesabTree HesabInfo { get; set; }
        string DepartmentDescription { get; set; }
        string MetaDescription { get; set; }
        string MetaKeyword { get; set; }
        string Script { get; set; }
        string ScriptHeader { get; set; }
        string ScriptFooter { get; set; }
        string ScriptCounter { get; set; }
        string ScriptEnamad { get; set; }
        List<SocialNetwork> LstSocialNetwork { get; set; }
        PayOnlineGlobalSettings PayOnline { get; set; }
        DateTime CurrentServerTime { get; set; }
        /// <summary>
        /// Hashed password bytes, the same type ICashier uses.
        /// </summary>
        byte[] HashedPassword { get; set; }
        List<MediaLinks> LstMediaLinks { get; set; }
        List<UserAccCompact> UserAccCompacts { get; set; }
        /// <summary>
        /// TafsilGuid is nullable, but DefaultCusGroup is not, so an unset group can only be
        /// Guid.Empty.
        /// </summary>
        Guid? TafsilGuid { get; set; }
        Guid UserAccountingGuid { get; set; }
        Guid DefaultCusGroup { get; set; }
        bool SyncsKolMoeinTafsil { get; set; }
        BajeSettings BajeSettings { get; set; }
        HesabyarSettings HesabyarSettings { get; set; }
    }
}

/*
 * Bundles what a client receives about its user and site: identity and contact, department and
 * accounting links, site scripts and metadata, payment, sync and integration settings. Three list
 * properties return a fresh copy of their backing list on every read, so only assigning through
 * the setter changes the stored list. CashierGuid, UserAccGuid and UserAccountingGuid share one
 * backing field and ignore Guid.Empty. SocialNetwork and MediaLinks expose each string under a
 * second short-named property that reads and writes the same value.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Accounting;
using PacketParser.Entities.Interfaces;
using PacketParser.Settings.Accounting;
using PacketParser.Settings.Host;
using PacketParser.Settings.PayOnline;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebUserInformation : Serializable<WebUserInformation>, IUserInformation
    {
        private List<AndroidPrintStyle> androidPrintStyles;
        /// <summary>
        /// Shared backing field for CashierGuid, UserAccGuid and UserAccountingGuid. Once it is
        /// non-empty, none of their setters can reset it to Guid.Empty.
        /// </summary>
        private Guid _userAccGuid;

        public int UserId { get; set; }
        public bool GpsEnable { get; set; }

        public SiteType SiteType { get; set; }

        /// <summary>
        /// ST is a second name for SiteType, and both read and write the same value.
        /// </summary>
        [DefaultValue((short)0)]
        public SiteType ST { get { return SiteType; } set { SiteType = value; } }


        public string CacheApiURL { get; set; } = "";

        public string PaymentURL { get; set; } = "";
        public bool AndroidPrint { get; set; }

        public string UserName { get; set; } = "";
        public string UserEmail { get; set; } = "";
        public string UserMobile { get; set; } = "";

        public short DepId { get; set; }

        public Guid UserDepGuid { get; set; }

        public short UserAccId { get; set; }

        public Guid UserAccDep { get; set; } = System.Guid.Empty;
        /// <summary>
        /// An Empty value is dropped. For example, setting a Guid and then Guid.Empty leaves the
        /// first Guid in place.
        /// </summary>
        public Guid CashierGuid { get { return _userAccGuid; } set { if (value != Guid.Empty) _userAccGuid = value; } }
        /// <summary>
        /// An older alias of CashierGuid that uses the same backing field and the same Empty
        /// filter. Using it produces a compiler warning.
        /// </summary>
        [Obsolete("use cashierGuid")]
        public Guid UserAccGuid { get { return _userAccGuid; } set { if (value != Guid.Empty) _userAccGuid = value; } }
        public DateTime UserRegisterDateM { get; set; } = DateTime.Now;
        public DateTime UserExpireDateM { get; set; } = DateTime.Now;

        public string RelativePath { get; set; } = "";

        public string UserDescription { get; set; } = "";

        public Sync SyncInfo { get; set; }

        public ENSource Source { get; set; }

        public WebUserAcc UserAcc { get; set; }

        public AccGlobalSettings GlobalSettings { get; set; }

        public LastSavedNumbers LastSaved { get; set; }


        public string SiteUrl { get; set; } = "";

        public string DepartmentDescription { get; set; } = "";

        public WebCus CustomerInfo { get; set; }

        public WebOrder Order { get; set; }

        public string MetaDescription { get; set; } = "";


        public string MetaKeyword { get; set; } = "";

        public List<AndroidPrintStyle> AndroidPrintStyles
        {
            get
            {
                // ToList returns a copy, so adding to or removing from the result leaves the
                // stored list unchanged. A null list stays null.
                return androidPrintStyles?.ToList();
            }
            set
            {
                androidPrintStyles = value;
            }
        }

        public string Script { get; set; } = "";

        public string ScriptHeader { get; set; } = "";

        public string ScriptFooter { get; set; } = "";

        public bool IsHaveTicketting { get; set; }

        public string ScriptCounter { get; set; } = "";

        public string ScriptEnamad { get; set; } = "";

        public WebHesabTree HesabInfo { get; set; }
        private List<SocialNetwork> listSocialNetworks;

        public List<SocialNetwork> LstSocialNetwork
        {
            get
            {
                // Returns a copy just like AndroidPrintStyles, or null when nothing is stored.
                return listSocialNetworks?.ToList();
            }
            set
            {
                listSocialNetworks = value;
            }
        }

        public PayOnlineGlobalSettings PayOnline { get; set; }

        public byte[] HashedPassword { get; set; }

        public DateTime CurrentServerTime { get; set; } = DateTime.Now;
        private List<MediaLinks> listMediaLinkses;

        public List<MediaLinks> LstMediaLinks
        {
            // Same copy-on-read behaviour as the other two list properties.
            get { return listMediaLinkses?.ToList(); }
            set { listMediaLinkses = value; }
        }

        public Guid? TafsilGuid { get; set; }

        [JsonIgnore]
        public int HesabTreeId => HesabInfo?.Id ?? 0;

        /// <summary>
        /// Marked obsolete with error set to true, so any source reference fails to compile. It
        /// still shares _userAccGuid.
        /// </summary>
        [Obsolete("", true)]
        public Guid UserAccountingGuid { get => _userAccGuid; set { if (value != Guid.Empty) _userAccGuid = value; } }

        public Guid DefaultCusGroup { get; set; }

        public List<UserAccCompact> UserAccCompacts { get; set; }

        public bool SyncsKolMoeinTafsil { get; set; } = false;
        public BajeSettings BajeSettings { get; set; }
        public HesabyarSettings HesabyarSettings { get; set; }
    }

    public class SocialNetwork
    {
        /// <summary>
        /// I, N and U read and write Icon, Name and Url respectively.
        /// </summary>
        public string I
        {
            get { return Icon; }
            set { Icon = value; }
        }

        public string N
        {
            get { return Name; }
            set { Name = value; }
        }

        public string U
        {
            get { return Url; }
            set { Url = value; }
        }

        public string Icon { get; set; } = "";
        public string Name { get; set; } = "";
        public string Url { get; set; } = "";
    }

    public class MediaLinks
    {
        /// <summary>
        /// HY, HW and HZ read and write Url, Title and Description respectively.
        /// </summary>
        public string HY
        {
            get { return Url; }
            set { Url = value; }
        }

        public string HW
        {
            get { return Title; }
            set { Title = value; }
        }

        public string HZ
        {
            get { return Description; }
            set { Description = value; }
        }

        public string Url { get; set; } = "";
        public string Title { get; set; } = "";
        public string Description { get; set; } = "";
    }
}

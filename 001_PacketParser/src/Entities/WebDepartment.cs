/*
 * Holds a department's site, contact, licence-count and SMS-template settings, mostly as plain
 * serialisable properties. Several read-only values are computed from other properties: display
 * names through Utilities.GetDisplay, dates through Calendar.MiladiToCalture, the payment URL from
 * URL, and flags from the counts. Their empty setters let serializers assign them without effect.
 * CheckValidation checks TafsilGuid, then User, then Pass, and reports only the first missing one.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Settings.PayOnline;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebDepartment : Serializable<WebDepartment>
    {
        /// <summary>
        /// Backing value for UseOldAndroid; it defaults to true but is reported only while
        /// AndroidCount is positive.
        /// </summary>
        private bool _useOldAndroid = true;

        /// <summary>
        /// Stored list behind LstMediaLinks; the getter hands out copies of it.
        /// </summary>
        private List<MediaLinks> listMediaLinks;

        private List<SocialNetwork> listSocialNetworks;

        public const int NpHozorClientId = 1248;

        public const int IxriVanClientId = 2131;

        public Guid TafsilGuid { get; set; }

        public string Name { get; set; } = "";

        public short Id { get; set; }

        public string URL { get; set; } = "";

        public string Script { get; set; } = "";

        public string Script_Header { get; set; } = "";

        public string Script_Footer { get; set; } = "";

        public string Script_Enamad { get; set; } = "";

        public string Script_Counter { get; set; } = "";

        public SiteType SiteType { get; set; }

        /// <summary>
        /// Display text for SiteType; the empty setter discards assigned values.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string StrType
        {
            get
            {
                return Utilities.GetDisplay(SiteType);
            }
            set
            {
            }
        }

        public short AndroidCount { get; set; }

        public short BajeCount { get; set; }

        public short PrintCount { get; set; }

        /// <summary>
        /// With AndroidCount 0 the getter returns false even when true was stored; with
        /// AndroidCount 3 it returns the stored value. The setter always stores, so the value
        /// reappears once the count becomes positive.
        /// </summary>
        public bool UseOldAndroid
        {
            get
            {
                if (AndroidCount <= 0)
                {
                    return false;
                }
                return _useOldAndroid;
            }
            set
            {
                _useOldAndroid = value;
            }
        }
        public bool GPS { get; set; }

        public bool RestApi { get; set; }

        public bool WebSiteWordPress { get; set; }

        public bool CloudeAttendance { get; set; }

        public string Address { get; set; } = "";

        public string Tel { get; set; } = "";

        public string Mob { get; set; } = "";

        public string Fax { get; set; } = "";

        public string Zip { get; set; } = "";

        public string Description { get; set; } = "";

        /// <summary>
        /// MaxUsers defaults to 2.
        /// </summary>
        public short MaxUsers { get; set; } = 2;

        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        /// <summary>
        /// Date and DateExpire both default to the construction time, so a new department starts
        /// with no span between them.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;

        public DateTime DateExpire { get; set; } = DateTime.Now;

        public string User { get; set; } = "";

        public string Pass { get; set; } = "";

        public PayOnlineGlobalSettings PayOnline { get; set; }

        public string Mail { get; set; } = "";

        /// <summary>
        /// True only when BKWebService is Yes; the setter is ignored.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool HaveBKWebService
        {
            get
            {
                return BKWebService == EnBKWebService.Yes;
            }
            set
            {
            }
        }

        public string Eghtesadi { get; set; } = "";

        public TypeSefareshgir Android_Sefareshgir { get; set; }

        /// <summary>
        /// Returns true if AndroidCount or BajeCount is positive, Android_Sefareshgir is not None,
        /// or SiteType is not NOSite; otherwise it falls back to WebSiteWordPress. For example, all
        /// counts 0, None and NOSite with WebSiteWordPress true gives true. Unlike the other
        /// computed flags it is not marked to be ignored, so it is written out, but assigned values
        /// are discarded.
        /// </summary>
        public bool HaveAccountingWebService
        {
            get
            {
                if (AndroidCount <= 0 && BajeCount <= 0 && Android_Sefareshgir == TypeSefareshgir.None && SiteType == SiteType.NOSite)
                {
                    return WebSiteWordPress;
                }
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds the payment page address from URL. A null URL fails on Trim; that exception is
        /// logged and "" is returned.
        /// </summary>
        [JsonIgnore]
        public string PaymentURL
        {
            get
            {
                using JaegerMonitor monitor = new JaegerMonitor();
                try
                {
                    // Replacing "//" with "@" keeps the scheme and host in one segment when
                    // splitting on "/". The first segment is then restored and "/apppayment.aspx"
                    // appended, so any path after the host is dropped. A bare host gets the suffix
                    // directly.
                    string sitename = URL.Trim().Replace("//", "@");
                    if (sitename.Trim().Length <= 0)
                    {
                        return "";
                    }
                    if (sitename.Contains("/"))
                    {
                        string url = sitename.Split("/".ToCharArray())[0];
                        if (url == null || (url?.Trim()) == "")
                        {
                            return "";
                        }
                        return url.Replace("@", "//") + "/apppayment.aspx";
                    }
                    if (sitename == null || (sitename?.Trim()) == "")
                    {
                        return "";
                    }
                    return sitename.Replace("@", "//") + "/apppayment.aspx";
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return "";
            }
        }

        [JsonIgnore]
        [XmlIgnore]
        public string DateSH
        {
            get
            {
                return Calendar.MiladiToCalture(Date);
            }
            set
            {
            }
        }

        /// <summary>
        /// Ignored only for JSON; with its empty setter, XML output still includes it while reading
        /// it back has no effect.
        /// </summary>
        [JsonIgnore]
        public string DateExpireSh
        {
            get
            {
                return Calendar.MiladiToCalture(DateExpire);
            }
            set
            {
            }
        }

        public int DefUserID { get; set; }

        /// <summary>
        /// The getter returns a new list on each call, so adding to the returned list does not
        /// change the stored one; a null field stays null.
        /// </summary>
        public List<SocialNetwork> LstSocialNetwork
        {
            get
            {
                return listSocialNetworks?.Select((SocialNetwork p) => p).ToList();
            }
            set
            {
                listSocialNetworks = value;
            }
        }

        public string SMSReceptionAdmin { get; set; } = "";

        public string SMSReceptionUser { get; set; } = "";

        public bool SMSManagerial { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        public string SefareshgirLevel
        {
            get
            {
                return Utilities.GetDisplay(Android_Sefareshgir);
            }
            set
            {
            }
        }

        public List<MediaLinks> LstMediaLinks
        {
            get
            {
                return listMediaLinks?.Select((MediaLinks p) => p).ToList();
            }
            set
            {
                listMediaLinks = value;
            }
        }

        public string Title { get; set; } = "";

        public string Companyinfo { get; set; } = "";

        public string CompanyFullinfo { get; set; } = "";

        public string CompanyDesc { get; set; } = "";

        public string CompanyFullDesc { get; set; } = "";

        public bool IsHaveTicketting { get; set; }

        public string SMSTEmplate_Kala { get; set; } = "";

        public string SMSTEmplate_Site { get; set; } = "";

        public string SMSTEmplate_User { get; set; } = "";

        public string SMSTEmplate_OrdeAdmin { get; set; } = "";

        public string SMSTEmplate_OrderUser { get; set; } = "";

        public bool SyncsKolMoeinTafsil { get; set; }

        /// <summary>
        /// Mirrors SyncsKolMoeinTafsil and is not serialised separately.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool IsAccountingVerion6 => SyncsKolMoeinTafsil;

        /// <summary>
        /// Default template with bracketed placeholders, with lines separated by CRLF.
        /// </summary>
        public string SMSTemplate_Singup { get; set; } = "کد فعالسازی ثبت نام :[کد]\r\n[نام فروشگاه]\r\n[تلفن تماس]\r\n[آدرس سایت]";

        public string KeyWords { get; set; } = "";

        /// <summary>
        /// Has no setter, so the value is fixed at construction.
        /// </summary>
        public Guid Guid { get; } = Guid.NewGuid();

        public string MetaDescription { get; set; } = "";

        public List<WebDepaertmentMetaData> ListMetaData { get; set; }

        public string SMSTemplate_RecoveryPass { get; set; } = "نام کاربری: [نام کاربری]\r\nکلمه عبور: [کلمه عبور]\r\n[نام فروشگاه]\r\n[تلفن تماس]\r\n[آدرس سایت]";

        public EnDepartmentStatus StTaeed { get; set; }

        public EnBKWebService BKWebService { get; set; }

        /// <summary>
        /// Returns at the first failed check with the error added, so later checks are not
        /// reported. An exception is logged and stored through AddReturnedValue. When all checks
        /// pass, the fresh result is returned with nothing added.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            ReturnedSaveFuncInfo returnedSaveFuncInfo = new ReturnedSaveFuncInfo();
            try
            {
                // An empty TafsilGuid is checked before the user name and password.
                if (TafsilGuid == Guid.Empty)
                {
                    return returnedSaveFuncInfo.AddError(EnSystem.Packet, "لطفا کاربر حسابداری  برای دپارتمان مشخص کنید");
                }
                if (string.IsNullOrEmpty(User))
                {
                    return returnedSaveFuncInfo.AddError(EnSystem.Packet, "لطفا نام کاربری دپارتمان را مشخص کنید");
                }
                if (string.IsNullOrEmpty(Pass))
                {
                    return returnedSaveFuncInfo.AddError(EnSystem.Packet, "لطفا رمز عبور برای دپارتمان را مشخص کنید");
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                returnedSaveFuncInfo.AddReturnedValue(ex);
            }
            return returnedSaveFuncInfo;
        }
    }
}

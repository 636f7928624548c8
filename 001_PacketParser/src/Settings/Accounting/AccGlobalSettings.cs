/*
 * Gathers every accounting settings section into one object that round-trips as JSON: ToString
 * serializes it through Json.ToStringJson and FromString rebuilds it with FromJson. Each section
 * property starts as a new default instance, so a freshly constructed object has no empty
 * sections. IsDisposed, Create and IsExpired are excluded from JSON and XML, so they describe only
 * the live instance. GetKeyName builds the key under which a context's settings are stored.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Issabel;
using PacketParser.Settings.Sefareshgir;
using System;
using System.Threading;
using System.Xml.Serialization;

namespace PacketParser.Settings.Accounting
{
    public class AccGlobalSettings : INpDisposable
    {
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        public PrintSettings printSettings { get; set; } = new PrintSettings();

        public CompanySettings CompanyInfo { get; set; } = new CompanySettings();

        public ProductSettings Products { get; set; } = new ProductSettings();

        public SanadSettings Sanads { get; set; } = new SanadSettings();

        public CustomerSettings Customers { get; set; } = new CustomerSettings();

        public FactorSettings Factors { get; set; } = new FactorSettings();

        public SellSettings Sells { get; set; } = new SellSettings();

        public KardexSettings Kardex { get; set; } = new KardexSettings();

        public OtherSettings Others { get; set; } = new OtherSettings();

        public AccCodeSetting CodeSetting { get; set; } = new AccCodeSetting();

        public PayamakSettings Payamak { get; set; } = new PayamakSettings();

        public AccAutoDescriptionSettings AutoDescription { get; set; } = new AccAutoDescriptionSettings();

        public CrmSettings CrmSetting { get; set; } = new CrmSettings();

        public Desc ReadyDes { get; set; } = new Desc();

        public DepotSettings DepotSetting { get; set; } = new DepotSettings();

        public string DescriptionMaker { get; set; } = "";

        public MaliYearSettings MaliYearSettings { get; set; } = new MaliYearSettings();

        public IsabelleClientSettings Isabelle { get; set; } = new IsabelleClientSettings();

        public TaxServiceSettings TaxService { get; set; } = new TaxServiceSettings();

        public DateTime Date_Modified { get; set; } = DateTime.Now;

        public SefareshgirSettings SefareshgirSettings { get; set; } = new SefareshgirSettings();

        /// <summary>
        /// Set once when the instance is constructed and never serialized, so after FromString it
        /// holds the load time, not Date_Modified.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        private DateTime Create { get; } = DateTime.Now;

        /// <summary>
        /// Appends the class name directly with no separator, e.g. "ctx1" gives
        /// "ctx1AccGlobalSettings".
        /// </summary>
        public static string GetKeyName(string contextGuid)
        {
            return $"{contextGuid}{nameof(AccGlobalSettings)}";
        }

        /// <summary>
        /// True once the instance is older than 60000 seconds (about 16.7 hours), counted from
        /// Create.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public bool IsExpired => (DateTime.Now.Subtract(Create).TotalSeconds > 60000);

        public int Version { get; set; }

        public DateTime? Date_Synced { get; set; }

        public EnPriceType SellType { get; set; }

        /// <summary>
        /// Cancellation and thread-abort exceptions are rethrown without logging; any other failure
        /// is logged and then rethrown.
        /// </summary>
        public override string ToString()
        {
            using (var z = new JaegerMonitor())
            {
                try
                {
                    return Json.ToStringJson(this);
                }
                catch (OperationCanceledException) { throw; }
                catch (ThreadAbortException) { throw; }
                catch (Exception a)
                {
                    a.StartLog();
                    throw;
                }
            }
        }

        /// <summary>
        /// Only sets the IsDisposed flag and releases nothing; a second call returns early.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
            }
            catch (Exception a)
            {
                a.StartLog();
            }
        }

        /// <summary>
        /// Failures are logged and rethrown, so callers still see the exception.
        /// </summary>
        public static AccGlobalSettings FromString(string data)
        {
            using (var z = new JaegerMonitor())
            {
                try
                {
                    return data.FromJson<AccGlobalSettings>();
                }
                catch (Exception a)
                {
                    a.StartLog();
                    throw;
                }
            }
        }
    }
}

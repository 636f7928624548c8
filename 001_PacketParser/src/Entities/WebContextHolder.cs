/*
 * Bundles one instance of each web entity type into a single per-context object. A static
 * thread-safe registry maps an id string to its holder. GetWebContextHolder returns the registered
 * holder for an id, or creates and registers one, generating a new GUID string when no id is
 * given. Dispose removes the holder from the registry and then disposes the entities it holds.
 * Nearly every entity property is marked JsonIgnore and XmlIgnore, so serializing a holder leaves
 * them out.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Attendance;
using PacketParser.Entities.CRM;
using PacketParser.Entities.Department;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.WordPress;
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// Every property initializer below runs on each construction, through either constructor, so a
    /// holder allocates all of its entities up front whether or not they are used.
    /// </summary>
    public class WebContextHolder : INpDisposable
    {
        [JsonIgnore]
        [XmlIgnore]
        public WebCus WebCus { get; set; } = new WebCus();

        [JsonIgnore]
        [XmlIgnore]
        public WebCashier WebCashier { get; set; } = new WebCashier();

        [JsonIgnore]
        [XmlIgnore]
        public WebCusTitle WebCusTitle { get; set; } = new WebCusTitle();

        [JsonIgnore]
        [XmlIgnore]
        public LoginExtention LoginExtention { get; set; } = new LoginExtention();

        [JsonIgnore]
        [XmlIgnore]
        public DateTimeManager DateTimeManager { get; set; } = new DateTimeManager();

        [JsonIgnore]
        [XmlIgnore]
        public WebAghsatAshkhas WebAghsatAshkhas { get; set; } = new WebAghsatAshkhas();

        [JsonIgnore]
        [XmlIgnore]
        public WebAghsatShakhsi WebAghsatShakhsi { get; set; } = new WebAghsatShakhsi();

        [JsonIgnore]
        [XmlIgnore]
        public WebApplicationSetting WebApplicationSetting { get; set; } = new WebApplicationSetting();

        [JsonIgnore]
        [XmlIgnore]
        public WebCallingLog WebCallingLog { get; set; } = new WebCallingLog();

        [JsonIgnore]
        [XmlIgnore]
        public WebContactUs WebContactUs { get; set; } = new WebContactUs();

        [JsonIgnore]
        [XmlIgnore]
        public WebCusGroup WebCusGroup { get; set; } = new WebCusGroup();

        [JsonIgnore]
        [XmlIgnore]
        public WebDelivery WebDelivery { get; set; } = new WebDelivery();

        [JsonIgnore]
        [XmlIgnore]
        public WebDepot WebDepot { get; set; } = new WebDepot();

        [JsonIgnore]
        [XmlIgnore]
        public WebDesc WebDesc { get; set; } = new WebDesc();

        [JsonIgnore]
        [XmlIgnore]
        public WebDiscountCoupon DiscoupntCoupon { get; set; } = new WebDiscountCoupon();

        [JsonIgnore]
        [XmlIgnore]
        public WebReception WebReception { get; set; } = new WebReception();

        [JsonIgnore]
        [XmlIgnore]
        public WebPardakht WebPardakht { get; set; } = new WebPardakht();

        [JsonIgnore]
        [XmlIgnore]
        public WebOrder WebOrder { get; set; } = new WebOrder();

        [JsonIgnore]
        [XmlIgnore]
        public WebProduct WebProduct { get; set; } = new WebProduct();

        [JsonIgnore]
        [XmlIgnore]
        public WebPrdGroup WebPrdGroup { get; set; } = new WebPrdGroup();

        [JsonIgnore]
        [XmlIgnore]
        public WebErrorLogSum WebErrorLogSum { get; set; } = new WebErrorLogSum();

        [JsonIgnore]
        [XmlIgnore]
        public WebFileInfo WebFileInfo { get; set; } = new WebFileInfo();

        [JsonIgnore]
        [XmlIgnore]
        public WebHesabTree WebHesabTree { get; set; } = new WebHesabTree();

        [JsonIgnore]
        [XmlIgnore]
        public WebGPS WebGPS { get; set; } = new WebGPS();

        [JsonIgnore]
        [XmlIgnore]
        public WebPrdVahed WebPrdVahed { get; set; } = new WebPrdVahed();

        [JsonIgnore]
        [XmlIgnore]
        public WebNews WebNews { get; set; } = new WebNews();

        [JsonIgnore]
        [XmlIgnore]
        public WebUserAcc WebUserAcc { get; set; } = new WebUserAcc();

        [JsonIgnore]
        [XmlIgnore]
        public WebHyperLink WebHyperLink { get; set; } = new WebHyperLink();

        [JsonIgnore]
        [XmlIgnore]
        public WebTelegramMessage WebTelegramMessage { get; set; } = new WebTelegramMessage();

        /// <summary>
        /// A packet instance is owned per holder like the entities and is disposed along with them.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public Packet Packet { get; set; } = new Packet();

        [JsonIgnore]
        [XmlIgnore]
        public WebExecuteQuery WebExecuteQuery { get; set; } = new WebExecuteQuery();

        [JsonIgnore]
        [XmlIgnore]
        public WebTicketPart WebTicketPart { get; set; } = new WebTicketPart();

        [JsonIgnore]
        [XmlIgnore]
        public WebTicketDet WebTicketDet { get; set; } = new WebTicketDet();

        [JsonIgnore]
        [XmlIgnore]
        public WebTicket WebTicket { get; set; } = new WebTicket();

        [JsonIgnore]
        [XmlIgnore]
        public WebVisit WebVisit { get; set; } = new WebVisit();

        [JsonIgnore]
        [XmlIgnore]
        public WebViewCheckM WebViewCheckM { get; set; } = new WebViewCheckM();

        [JsonIgnore]
        [XmlIgnore]
        public WebViewCheckSh WebViewCheckSh { get; set; } = new WebViewCheckSh();

        [JsonIgnore]
        [XmlIgnore]
        public WebTafsilGroup WebTafsilGroup { get; set; } = new WebTafsilGroup();

        [JsonIgnore]
        [XmlIgnore]
        public WebModem WebModem { get; set; } = new WebModem();

        [JsonIgnore]
        [XmlIgnore]
        public WebCustomerAddress WebCustomerAddress { get; set; } = new WebCustomerAddress();

        [JsonIgnore]
        [XmlIgnore]
        public WebLastPrice WebLastPrice { get; set; } = new WebLastPrice();

        [JsonIgnore]
        [XmlIgnore]
        public WebAttendanceLogOnPerson WebAttendanceLogOnPerson { get; set; } = new WebAttendanceLogOnPerson();

        [JsonIgnore]
        [XmlIgnore]
        public WebTafsil WebTafsil { get; set; } = new WebTafsil();

        [JsonIgnore]
        [XmlIgnore]
        public WebMoein WebMoein { get; set; } = new WebMoein();

        [JsonIgnore]
        [XmlIgnore]
        public WebKol WebKol { get; set; } = new WebKol();

        [JsonIgnore]
        [XmlIgnore]
        public WebProductAttribute WebProductAttribute { get; set; } = new WebProductAttribute();

        [JsonIgnore]
        [XmlIgnore]
        public WebCashierLog WebUserLog { get; set; } = new WebCashierLog();

        [JsonIgnore]
        [XmlIgnore]
        public WebLkInfo WebLkInfo { get; set; } = new WebLkInfo();

        [JsonIgnore]
        [XmlIgnore]
        public WebChequeMOperation WebChequeMOperation { get; set; } = new WebChequeMOperation();

        [JsonIgnore]
        [XmlIgnore]
        public WebChequeShOperation WebChequeShOperation { get; set; } = new WebChequeShOperation();

        [JsonIgnore]
        [XmlIgnore]
        public WebSanad WebSanad { get; set; } = new WebSanad();

        [JsonIgnore]
        [XmlIgnore]
        public WebPrdAnbarGardani WebPrdAnbarGardani { get; set; } = new WebPrdAnbarGardani();

        [JsonIgnore]
        [XmlIgnore]
        public WebPrdSerial WebPrdSerial { get; set; } = new WebPrdSerial();

        [JsonIgnore]
        [XmlIgnore]
        public WebIntroductionMethod WebIntroductionMethod { get; set; } = new WebIntroductionMethod();

        [JsonIgnore]
        [XmlIgnore]
        public WebEntitySync WebEntitySync { get; set; } = new WebEntitySync();

        [JsonIgnore]
        [XmlIgnore]
        public WebAccount WebAccount { get; set; } = new WebAccount();
        [JsonIgnore]
        [XmlIgnore]
        public WebCustomerRole CustomerRole { get; set; } = new WebCustomerRole();

        [JsonIgnore]
        [XmlIgnore]
        public WebNote Note { get; set; } = new WebNote();

        [JsonIgnore]
        [XmlIgnore]
        public WebTaxLogin TaxLogin { get; set; } = new WebTaxLogin();
        /// <summary>
        /// Unlike its neighbours, this property has no ignore attributes and can only be replaced
        /// from inside the assembly.
        /// </summary>
        public Sync Sync { get; internal set; } = new Sync();
        [JsonIgnore]
        [XmlIgnore]
        public WebAttPersonLeave AttPersonLeave { get; set; } = new WebAttPersonLeave();
        /// <summary>
        /// A holder built with this constructor has a null Guid, so it is never placed in the
        /// registry and Dispose skips the registry removal.
        /// </summary>
        public WebContextHolder()
        {
        }

        /// <summary>
        /// Used only by GetWebContextHolder, so every registered holder carries the id it is stored
        /// under.
        /// </summary>
        private WebContextHolder(string guid)
        {
            Guid = guid;
        }

        /// <summary>
        /// Shared by all threads for the whole process; an entry stays here until Dispose of that
        /// holder removes it.
        /// </summary>
        static ConcurrentDictionary<string, WebContextHolder> _contexts = new ConcurrentDictionary<string, WebContextHolder>();

        /// <summary>
        /// Returns the live holder for guid, creating and registering one when the id is absent;
        /// with a null id each call yields a new holder, whose Guid the caller must read to find it
        /// again.
        /// </summary>
        public static WebContextHolder GetWebContextHolder(string guid = null)
        {
            WebContextHolder retVal = null;
            try
            {
                // Null and empty ids are treated alike and replaced with a fresh GUID string,
                // which is why the lookup below then always misses.
                if (string.IsNullOrEmpty(guid))
                {
                    guid = System.Guid.NewGuid().ToString();
                }

                // Fast path: an existing entry is returned without building a new instance; a
                // stored null value falls through and is replaced.
                if (_contexts.TryGetValue(guid, out retVal))
                {
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                retVal = new WebContextHolder(guid);

                // If another thread registered the same id after the lookup above, GetOrAdd
                // returns that thread's holder and the instance built here is dropped, so all
                // callers for one id share one holder.
                retVal = _contexts.GetOrAdd(guid, retVal);
            }
            catch (Exception ex)
            {
                // After a logged failure the method returns whatever retVal held at that point,
                // which may be null or an instance that was never registered.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Serves as the registry key; it is null for holders made with the public constructor.
        /// </summary>
        public string Guid { get; private set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Calling Dispose a second time returns at once.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set before any cleanup, so a re-entrant call made during disposal
                // returns immediately.
                IsDisposed = true;
                if (Guid != null)
                {
                    WebContextHolder removed;
                    // Removing the entry first means a later GetWebContextHolder call with the
                    // same id builds a new holder instead of returning this disposed one.
                    _contexts.TryRemove(Guid, out removed);
                }
                // The null-conditional calls allow for any of these public setters having been
                // given null.
                WebCus?.Dispose();
                WebCusTitle?.Dispose();
                LoginExtention?.Dispose();
                DateTimeManager?.Dispose();
                WebAghsatAshkhas?.Dispose();
                WebAghsatShakhsi?.Dispose();
                WebApplicationSetting?.Dispose();
                WebCallingLog?.Dispose();
                WebContactUs?.Dispose();
                WebCusGroup?.Dispose();
                WebDelivery?.Dispose();
                WebDepot?.Dispose();
                WebDesc?.Dispose();
                DiscoupntCoupon?.Dispose();
                WebReception?.Dispose();
                WebPardakht?.Dispose();
                WebOrder?.Dispose();
                WebProduct?.Dispose();
                WebPrdGroup?.Dispose();
                WebErrorLogSum?.Dispose();
                WebFileInfo?.Dispose();
                WebHesabTree?.Dispose();
                WebGPS?.Dispose();
                WebPrdVahed?.Dispose();
                WebNews?.Dispose();
                WebUserAcc?.Dispose();
                WebHyperLink?.Dispose();
                WebTelegramMessage?.Dispose();
                Packet?.Dispose();
                WebExecuteQuery?.Dispose();
                WebTicketPart?.Dispose();
                WebTicketDet?.Dispose();
                WebTicket?.Dispose();
                WebVisit?.Dispose();
                WebViewCheckM?.Dispose();
                WebLastPrice?.Dispose();
                WebViewCheckSh?.Dispose();
                WebTafsilGroup?.Dispose();
                WebModem?.Dispose();
                WebCustomerAddress?.Dispose();
                WebAttendanceLogOnPerson?.Dispose();
                WebKol?.Dispose();
                WebMoein?.Dispose();
                WebTafsil?.Dispose();
                WebProductAttribute?.Dispose();
                WebAccount?.Dispose();
                CustomerRole?.Dispose();
                Note?.Dispose();
                TaxLogin?.Dispose();
                this.Sync?.Dispose();
                AttPersonLeave?.Dispose();
            }
            catch (Exception ex)
            {
                // Because all disposals share one try block, an exception from any entity is
                // logged here and the entities after it are left undisposed.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}

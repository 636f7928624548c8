/*
 * Represents a customer record and carries it over two channels: packets exchanged through a
 * connection, and HTTP calls to a customer API. The static Generate methods build Packets whose
 * Args hold the action code first and a serialized event-args object second. DataReceived reads
 * that same pair back, deserializes Args[1] and raises the matching event, so both sides must
 * agree on that layout. The Numbers property converts between the TafsilNumbers list and the
 * fifteen phone-like string fields. MapAsync copies one instance onto another, and Dispose
 * detaches every event handler.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using PacketParser.SiteManagementApiModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [System.Serializable]
    public partial class WebCus : Serializable<WebCus> , ICus, ICusCompact, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IReceiver, ISyncFromClient2Server<WebCus>, IDeliverableEntity, IEditableDelivery, INpDisposable, IItemAsyncMapper<WebCus, WebCus>
    {
        public short Version { get; set; }
        public int Id { get; set; }
        [Obsolete("Use AreaGuid")]
        public int IdPath { get; set; }
        public Guid? AreaGuid { get; set; }
        public string Name { get; set; } = "";
        public string Family { get; set; } = "";
        public Guid SupervisorGuid { get; set; }
        public DateTime? SendToServerDate { get; set; }
        public string Tel1 { get; set; } = "";
        public string Tel2 { get; set; } = "";
        public string Fax { get; set; } = "";
        public int VisitorId { get; set; }
        public string Mob1 { get; set; } = "";
        public string Mob2 { get; set; } = "";
        public string Address1 { get; set; } = "";
        public string Address2 { get; set; } = "";
        public string Description { get; set; } = "";
        public string Zip { get; set; } = "";
        public decimal Account { get; set; }
        public string Tell1 { get; set; }
        public Guid? RoleGuid { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public ReturnedState ChequeBargashtiValidation { get; set; }
        public ReturnedState OrderTasvieTimeValidation { get; set; }
        public List<WebCusCard> CardList { get; set; }
        public int ClientVersion { get; set; }
        /// <summary>
        /// Backing store shared by TafsilNumbers and the Numbers setter. Assigning Numbers also
        /// replaces this list, so both properties then read the same list.
        /// </summary>
        private List<WebTafsilNumbers> _tafsilNumbers;
        public List<WebTafsilNumbers> TafsilNumbers { get => _tafsilNumbers; set => _tafsilNumbers = value; }
        /// <summary>
        /// Numbers is excluded from JSON, so serialized data carries TafsilNumbers and the
        /// individual phone strings rather than this derived list.
        /// </summary>
        [JsonIgnore]
        public List<WebTafsilNumbers> Numbers
        {
            get 
            {
                // A non-empty stored list wins outright. The string fields below are consulted
                // only when TafsilNumbers is null or empty.
                if (TafsilNumbers?.Any() == true)
                    return TafsilNumbers;

                // Builds the list from the fifteen phone-like fields in a fixed order, each with
                // its own fixed title and this customer's Guid as TafsilGuid. For example, Tel1
                // "2155551234" parses to 2155551234, which is above 99, so it is added; Tel2 "12"
                // parses to 12 and is skipped.
                var list = new List<WebTafsilNumbers>();
                if (Utilities.ParseToLong(Tel1, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(Tel1, 0), Title = "تلفن1" });
                if (Utilities.ParseToLong(Tel2, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(Tel2, 0), Title = "تلفن2" });
                if (Utilities.ParseToLong(Mob1, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(Mob1, 0), Title = "همراه1" });
                if (Utilities.ParseToLong(Mob2, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(Mob2, 0), Title = "همراه2" });
                if (Utilities.ParseToLong(Fax, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(Fax, 0), Title = "فکس" });
                if (Utilities.ParseToLong(RT1, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT1, 0), Title = "تلفن3" });
                if (Utilities.ParseToLong(RT2, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT2, 0), Title = "تلفن4" });
                if (Utilities.ParseToLong(RT3, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT3, 0), Title = "تلفن5" });
                if (Utilities.ParseToLong(RT4, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT4, 0), Title = "تلفن6" });
                if (Utilities.ParseToLong(RT5, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT5, 0), Title = "تلفن7" });
                if (Utilities.ParseToLong(RT6, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT6, 0), Title = "تلفن8" });
                if (Utilities.ParseToLong(RT7, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT7, 0), Title = "تلفن9" });
                if (Utilities.ParseToLong(RT8, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT8, 0), Title = "تلفن10" });
                if (Utilities.ParseToLong(RT9, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT9, 0), Title = "تلفن11" });
                if (Utilities.ParseToLong(RT10, 0) > 99)
                    list.Add(new WebTafsilNumbers() { TafsilGuid = Guid, OriginalNumber = Utilities.ParseToLong(RT10, 0), Title = "تلفن12" });

                // The synthesized list is not stored, so each read builds a new list, and changes
                // made to it are not kept.
                return list;
            }
            set
            {
                // The fifteen titles, in the same order as the fields assigned below. Index 0 maps
                // to Tel1, index 4 to Fax, and index 14 to RT10.
                var titles = new[] { "تلفن1", "تلفن2", "همراه1", "همراه2", "فکس", "تلفن3", "تلفن4", "تلفن5", "تلفن6", "تلفن7", "تلفن8", "تلفن9", "تلفن10", "تلفن11", "تلفن12" };
                // Chooses the matching mode. If any item carries one of the known titles, every
                // slot is looked up by title. Otherwise items are taken by position. A null list
                // gives false here.
                var byTitle = value?.Any(p => p != null && titles.Contains(p.Title)) == true;
                // Returns the number for one slot as text, or "" when the list is null, the title
                // is absent, or the position is past the end. For example, two untitled items fill
                // Tel1 and Tel2, and the other thirteen fields become "".
                string GetNumber(short index)
                {
                    try
                    {
                        if (value == null)
                            return "";
                        if (byTitle)
                        {
                            // With duplicate titles, only the first matching item is used.
                            var item = value.FirstOrDefault(p => p != null && p.Title == titles[index]);
                            return item == null ? "" : item.OriginalNumber.ToString();
                        }
                        if (index >= value.Count)
                            return "";
                        
                        return value[index].OriginalNumber.ToString();
                    }
                    catch (Exception ex)
                    {
                        // A failure for one slot is logged, and that slot falls back to "" without
                        // stopping the remaining assignments.
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                    }
                    return "";
                }
                // Stored before the fields are rewritten. Setting null or an empty list clears all
                // fifteen fields, so a later read of Numbers yields an empty list.
                _tafsilNumbers = value;
                Tel1 = GetNumber(0);
                Tel2 = GetNumber(1);
                Mob1 = GetNumber(2);
                Mob2 = GetNumber(3);
                Fax = GetNumber(4);
                RT1 = GetNumber(5);
                RT2 = GetNumber(6);
                RT3 = GetNumber(7);
                RT4 = GetNumber(8);
                RT5 = GetNumber(9);
                RT6 = GetNumber(10);
                RT7 = GetNumber(11);
                RT8 = GetNumber(12);
                RT9 = GetNumber(13);
                RT10 = GetNumber(14);
            }
        }

        public List<WebMetaData> MetaDataList { get; set; }

        /// <summary>
        /// Built once, when the type is first used, from HttpHelpers.ApiUrl at that moment. All
        /// customer API calls below append an action path to it.
        /// </summary>
        private static string apiUrl = HttpHelpers.ApiUrl + "Department/Customer/";
        
        /// <summary>
        /// Posts the token, username and mobile to the password-recovery endpoint. On an HTTP-level
        /// error it returns the merged error info with no value. On success it unwraps the
        /// response's Data. Exceptions are logged and recorded in the result instead of being
        /// thrown.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>> PasswordRecover(Guid tokenGuid, string username, string mobile)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>();
            try
            {
                var baseRet = await HttpHelpers.PostToApi<CusTmpCmtRsp, PasswordRecoveryModel>(
                    new PasswordRecoveryModel()
                    {
                        Mobile = mobile,
                        Username = username,
                        Token = tokenGuid
                    },
                    apiUrl + "PasswordRecoveryAsync/");

                ret.AddReturnedValue(baseRet);
                // AddReturnedValue merged baseRet into ret just above, so this checks the API
                // call's outcome.
                if (ret.HasError)
                    return ret;
                ret.value = baseRet.value.Data;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// Raw group id. The IdGroup getter substitutes a fallback only while this stays unset.
        /// </summary>
        private short _ID_Group;
        public short IdGroup
        { 
            get 
            {
                // When no positive id was set and GroupGuid is empty, the getter reports 1000. For
                // example, _ID_Group 0 with GroupGuid empty reads as 1000. The same id with a
                // non-empty GroupGuid reads as 0.
                if (_ID_Group <= 0 && GroupGuid == Guid.Empty)
                    return 1000;
                return _ID_Group; 
            } 
            set 
            { 
                _ID_Group = value; 
            }
        }
        public short Title { get; set; }
        public decimal EtebarCheck { get; set; }
        public string EghtesadiNo { get; set; } = "";
        public string CodeMeli { get; set; } = "";
        public string Company { get; set; } = "";
        public string Job { get; set; } = "";
        public decimal Etebar { get; set; }
        /// <summary>
        /// Single store for the customer code. LongCode exposes it as a number, and Code as text.
        /// </summary>
        private long _code;
        public long LongCode { get => _code; set => _code = value; }
        
        [Obsolete("Use LongCode")]
        public string Code
        {
            get
            {
                // Reading Code gives the decimal text of _code, so an unset code reads as "0".
                return _code.ToString();
            }
            set
            {

                // Text is parsed into the shared long field, so setting Code also changes
                // LongCode.
                _code = Utilities.ParseToLong(value, 0);
            }
        }
        /// <summary>
        /// Starts at DateTime.MaxValue, which the getter treats as not yet set.
        /// </summary>
        private DateTime date = DateTime.MaxValue;
        public DateTime Date
        {
            // A stored year later than the current year reads back as the current time. An unset
            // Date (MaxValue, year 9999) therefore returns DateTime.Now on every read, while a
            // past date is returned unchanged.
            get => date.Year <= DateTime.Now.Year ? date : DateTime.Now;
            set => date = value;
        }
        private string picFace = "";
        public string PicFace
        {
            get
            {
                // Values beginning with this avatar-service prefix read back as "". Other values,
                // including those the setter changed from null to "", are returned as stored.
                if (picFace.StartsWith("https://secure.gravatar.com"))
                    return "";
                return picFace;
            }
            set
            {
                // Null is stored as "", so the StartsWith call in the getter always has a string
                // to work on.
                picFace = value ?? "";
            }
        }
        private string picSign = "";
        public string PicSign
        {
            get
            {
                // Same prefix filter as PicFace: such a stored value reads as "".
                if (picSign.StartsWith("https://secure.gravatar.com"))
                    return "";
                return picSign;
            }
            set
            {
                picSign = value ?? "";
            }
        }
        /// <summary>
        /// Hashes Password salted with this customer's Guid text. The result therefore changes if
        /// either the password or the Guid changes.
        /// </summary>
        public string GetSafePassword()
        {
            return Utilities.CalcSafeHashBase64(this.Password, this.Guid.ToString());
        }
        public string Password { get; set; } = "";
        public string User { get; set; } = "";
        [Obsolete]
        public EnPriceType DefPrice { get; set; }
        public bool IsBazaryab { get; set; }
        public bool IsSupervisor { get; set; }
        public bool IsEtebari { get; set; }
        public int SupervisorId { get; set; }
        /// <summary>
        /// RSTR9 has no storage of its own. It reads and writes Email, which is why MapAsync copies
        /// Email and skips RSTR9.
        /// </summary>
        public string RSTR9 { get => Email; set => Email = value; }
            public string RSTR1 { get; set; } = "";
            public string RSTR2 { get; set; } = "";
            public string RSTR3 { get; set; } = "";
            public string RSTR4 { get; set; } = "";
            public string RSTR5 { get; set; } = "";
            public string RSTR6 { get; set; } = "";
            public string RSTR7 { get; set; } = "";
            public string RSTR8 { get; set; } = "";
        public string RSTR10 { get; set; } = "";
        public string RT1 { get; set; } = "";
            public string RT2 { get; set; } = "";
            public string RT3 { get; set; } = "";
            public string RT4 { get; set; } = "";
            public string RT5 { get; set; } = "";
            public string RT6 { get; set; } = "";
            public string RT7 { get; set; } = "";
            public string RT8 { get; set; } = "";
            public string RT9 { get; set; } = "";
            public string RT10 { get; set; } = "";
        public DateTime? Rdate1 { get; set; }
            public DateTime? RDate2 { get; set; }
            public DateTime? RDate3 { get; set; }
            public DateTime? Rdate4 { get; set; }
            public DateTime? RDate5 { get; set; }
        /// <summary>
        /// Each new instance gets a fresh Guid. It serves as the customer key in Numbers, in the
        /// commit URL and as the password-hash salt.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; }
        public string Location { get; set; } = "";
        public bool Special { get; set; }
        public CustomerType CustType { get; set; }
        public int TafsilId { get; set; }
        public short TafsilLevel { get; set; }
        public Guid GroupGuid { get; set; }
        public Guid TitleGuid { get; set; }
        public Guid VisitorGuid { get; set; }
        public decimal BPercent { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime ResetTime { get; set; }
        public bool InPlacePayment { get; set; }
        /// <summary>
        /// This field and the delivery fields below it are left out of JSON serialization.
        /// </summary>
        [JsonIgnore]
        public DateTime? DeliveryDate { get; set; }
        [JsonIgnore]
        public int DeliveryId { get; set; }
        [JsonIgnore]
        public string DeliveryMessage { get; set; } = "";
        [JsonIgnore]
        public string DeliveryShortMessage { get; set; } = "";
        [JsonIgnore]
        public string HostRefrenced { get; set; } = "";
        public string Email { get; set; }
        public string FullName
        {
            get
            {
                // A non-empty Name is joined to Family with one space. For example, "Ali" and
                // "Rezaei" give "Ali Rezaei", and an empty Name gives just "Rezaei".
                if (!string.IsNullOrEmpty(Name))
                    return Name + " " + Family;
                else
                    return Family;
            }
            // The setter discards its value, so FullName always reflects Name and Family.
            set
            {
            }
        }

        /// <summary>
        /// Set by Dispose(bool) and used there to skip repeated disposal. It is excluded from both
        /// XML and JSON serialization.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }


        public Guid TafsilGroupGuid { get; set; }
        public TypeTax TaxType { get; set; }

        /// <summary>
        /// Each event matches one packet action that DataReceived dispatches. Handlers return Task
        /// and are invoked through Utilities.RaiseEvent with the connection's cancellation token.
        /// </summary>
        public event Func<object, CustomerReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCus>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnDeleteResponse;
        public event Func<object, ConnectionEventArgs<WebCus>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCus>, Task> OnSync;
        public event Func<object, CustomerTempResponseEventArgs, Task> OnTempCommitResponse;
        public event Func<object, CustomerCommitRequestEventArgs, Task> OnTempCommitRequest;
        public event Func<object, CustomerTempSaveRequestEventArgs, Task> OnTempSaveRequest;
        public event Func<object, CustomerTempResponseEventArgs, Task> OnTempSaveResponse;
        public event Func<object, CustomerPasswordRecoveryRequestEventArgs, Task> OnPasswordRecoveryRequest;
        public event Func<object, CustomerPasswordRecoveryResponseEventArgs, Task> OnPasswordRecoveryResponse;

        /// <summary>
        /// Casts the raw action code to CustomerActions and returns its enum name. Any exception is
        /// logged and yields "Error(n)" with the raw code.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var enu = (CustomerActions)action;
                return enu.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
            return $"Error({action})";
        }
        /// <summary>
        /// Like GetPacketActionEnumName, but returns the display text that Utilities.GetDisplay
        /// gives for the action.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((CustomerActions) action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
            return $"Error({action})";
        }

        /// <summary>
        /// Builds a single read request with no payload. Args[0] is the action code and Args[1] is
        /// the serialized CustomerReadEventArgs holding the modified-since time, which DataReceived
        /// deserializes back. A build failure is logged and null is returned.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>()
                    {
                        ((short) CustomerActions.ReadRequest).ToString(),
                        new CustomerReadEventArgs() {Modified = modified}.ToString()
                    };

                    return new Packet(PacketType.Customer, (short)CustomerActions.ReadRequest, null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebCus> customers, int partition, bool isSync = false)
        {
            // A null or empty sequence throws before the try, so it reaches the caller instead of
            // being logged.
            if (customers == null || !customers.Any())
                throw new NullReferenceException();
            using (new JaegerMonitor())
            {
                try
                {
                    if (customers == null || !customers.Any())
                        throw new NullReferenceException();


                    // Utilities.GeneratePackets splits the customers into ReadResponse packets for
                    // the given partition. isSync is passed through, and on receipt a packet's
                    // IsSynced flag decides whether OnSync or OnReadResponse is raised.
                    return Utilities.GeneratePackets<WebCus>(
                                        customers,
                                        PacketType.Customer,
                                        (short)CustomerActions.ReadResponse, null, isSync, partitionId: partition);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds delete-request packets from customer Guids alone. A null or empty input throws to
        /// the caller, while build failures are logged and yield null.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> customers, int partition)
        {
            using (new JaegerMonitor())
            {
                if (customers == null || !customers.Any())
                    throw new NullReferenceException();
                try
                {
                    return Utilities.GeneratePackets<Guid>(
                                        customers,
                                        PacketType.Customer,
                                        (short)CustomerActions.DeleteRequest, partitionId: partition, debugDescription: "", isDeleteReq: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Overload that builds the delete-request packets from whole customer objects instead of
        /// Guids, with the same delete flag and partition handling.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebCus> customers, int partition)
        {
            using (new JaegerMonitor())
            {
                if (customers == null || !customers.Any())
                    throw new NullReferenceException();
                try
                {
                    return Utilities.GeneratePackets<WebCus>(
                                        customers,
                                        PacketType.Customer,
                                        (short)CustomerActions.DeleteRequest, partitionId: partition, debugDescription: "", isDeleteReq: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebCus> customers, int partitionId = 0)
        {
            using (new JaegerMonitor())
            {
                if (customers == null || !customers.Any())
                    throw new NullReferenceException("List is null or empty!");
                // Runs CheckValidations on each customer before any packet is built. A customer
                // with an empty Family makes it throw ArgumentException, which propagates because
                // this check sits outside the try.
                if (customers != null && customers.Any(p => !p.CheckValidations()))
                    throw new NullReferenceException("list contains customer than revoke validations");

                try
                {
                    // Builds a debug description from each customer's Guid and Name and passes it
                    // along with the packets.
                    var debugDescription = Utilities.GenerateDebugDescription(customers.Select(p => $"{p.Guid}/{p.Name}"));
                    return Utilities.GeneratePackets(
                                        customers,
                                        PacketType.Customer,
                                        (short)CustomerActions.SaveRequest, partitionId: partitionId, debugDescription: debugDescription);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Returns true when Family is non-empty. Otherwise it throws, so it never returns false.
        /// </summary>
        bool CheckValidations()
        {
            if (string.IsNullOrEmpty(Family))
                throw new ArgumentException("family is empty!");
            return true;
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // This check sits inside the try, so a null or empty response list is logged
                    // and the method returns null instead of throwing.
                    if (responses == null || !responses.Any())
                        throw new NullReferenceException();
                    // The debug description records each response's Guid, save status and message.
                    var debugDescription = Utilities.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));
                    return Utilities.GeneratePackets(
                                        responses,
                                        PacketType.Customer,
                                        (short)CustomerActions.SaveResponse, partitionId: 0, debugDescription: debugDescription);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Builds Reset packets with the delete flag set and partition 0. DataReceived takes no
        /// action on Reset.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebCus> customers)
        {
            using (new JaegerMonitor())
            {
                if (customers == null || !customers.Any())
                    throw new NullReferenceException();
                try
                {
                    // Count() enumerates the sequence again, on top of the Any() call above.
                    if (customers == null || customers.Count() <= 0)
                        throw new NullReferenceException();
                    return
                        Utilities.GeneratePackets<WebCus>(customers, PacketType.Customer,
                            (short)CustomerActions.Reset, partitionId: 0, isDeleteReq: true);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Builds a commit request with no payload. The customer Guid and SMS code travel in
        /// Args[1] as CustomerCommitRequestEventArgs, which DataReceived turns into an
        /// OnTempCommitRequest event.
        /// </summary>
        public static Packet GenerateCommitRequest(Guid guid, string SmsCode)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>()
                    {
                        ((short) CustomerActions.CommitRequest).ToString(),
                        new CustomerCommitRequestEventArgs() {Guid=guid,SmsCode=SmsCode }.ToString()
                    };

                    return new Packet(PacketType.Customer, (short)CustomerActions.CommitRequest, null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Builds a single-part commit response, part 0 of 1. The commit status is wrapped in a
        /// CustomerSaveResponse inside Args[1], together with the Guid of the customer it answers.
        /// </summary>
        public static Packet GenerateCommitResponse(CusTmpCmtRsp status, Guid RequestedCusGuid)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>()
                    {
                        ((short) CustomerActions.CommitResponse).ToString(),
                        new CustomerTempResponseEventArgs()
                        {
                            Part = 0,
                            TotalParts = 1,
                            PacketReferenceId = Guid.Empty,
                            CustomerSaveResponse = new CustomerSaveResponse()
                            {
                                Status = status,
                            },
                            RequestedCustomerGuid = RequestedCusGuid
                        }.ToString()
                    };

                    return new Packet(PacketType.Customer, (short)CustomerActions.CommitResponse, null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Rejects a null customer or an empty Guid with an ArgumentException whose message carries
        /// the client IP. This happens before the try, so the caller sees it.
        /// </summary>
        public static Packet GenerateTempSaveRequest(WebCus customer, string ip)
        {
            if (customer == null || customer.Guid == Guid.Empty)
                throw new ArgumentException("ip:" + ip + ",");
            using (new JaegerMonitor())
            {
                try
                {
                    List<string> args = new List<string>()
                    {
                        ((short) CustomerActions.TempSaveRequest).ToString(),
                        new CustomerTempSaveRequestEventArgs()
                        {
                            PacketReferenceId = Guid.Empty,
                            ClientIp = ip
                        }.ToString()
                    };

                    // Unlike the other builders, this packet carries the customer itself as JSON
                    // bytes in PacketContents, while Args[1] holds only the client IP.
                    // DataReceived reads both back for TempSaveRequest.
                    return new Packet(PacketType.Customer, (short)CustomerActions.TempSaveRequest,
                        Json.ToBytesJson(customer),
                        args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds the temp-save response. Args[1] carries the status, the verification code and the
        /// line number, which default to "", plus the Guid of the customer it answers.
        /// </summary>
        public static Packet GenerateTempSaveResponse(CusTmpCmtRsp status, Guid RequestedCusGuid, string code = "", string lineNumber = "")
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>()
                    {
                        ((short) CustomerActions.TempSaveResponse).ToString(),
                        new CustomerTempResponseEventArgs()
                        {
                            PacketReferenceId = Guid.Empty,
                            CustomerSaveResponse = new CustomerSaveResponse()
                            {
                                VerificationCode = code,
                                Status = status,
                                LineNumber =lineNumber
                            },
                            RequestedCustomerGuid = RequestedCusGuid
                        }.ToString()
                    };

                    return new Packet(PacketType.Customer, (short)CustomerActions.TempSaveResponse, null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Posts a temporary-save model to the SaveTempAsync endpoint. Unlike PasswordRecover and
        /// Commit, it returns the whole WebResponse rather than its Data. HTTP and other exceptions
        /// are both logged and recorded in the result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<WebResponse<CustomerSaveResponse>>> PostToApi(CustomerTempSaveModel item)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebResponse<CustomerSaveResponse>>();

            try
            {
                var baseRet = await HttpHelpers.PostToApi<CustomerSaveResponse, CustomerTempSaveModel>(item, apiUrl + "SaveTempAsync/");
                ret.AddReturnedValue(baseRet);
                if (ret.HasError)
                    return ret;
                ret.value = baseRet.value;
            }
            catch (HttpRequestException ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Confirms a temporary save by calling GET SaveCommitAsync with this instance's Guid and
        /// the SMS code in the path. The token is passed to the request, and on success the
        /// response's Data becomes the value.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>> Commit(string smsCode, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<CusTmpCmtRsp>();

            try
            {
                var baseRet = await HttpHelpers.GetFromApi<CusTmpCmtRsp>(apiUrl + $"SaveCommitAsync/{Guid}/{smsCode}", token);
                ret.AddReturnedValue(baseRet);
                if (ret.HasError)
                    return ret;
                ret.value = baseRet.value.Data;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Builds a password-recovery request carrying the username and mobile number in Args[1].
        /// Unlike most builders here, a failure is logged and rethrown rather than turned into
        /// null.
        /// </summary>
        public static Packet GeneratePasswordRecoveryRequest(string username, string mobileNumber)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>()
                    {
                        ((short) CustomerActions.PasswordRecoveryRequest).ToString(),
                        new CustomerPasswordRecoveryRequestEventArgs()
                        {
                            MobileNumber = mobileNumber,
                            UserName = username,
                        }.ToString(),
                    };

                    return new Packet(PacketType.Customer, (short)CustomerActions.PasswordRecoveryRequest, null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds the password-recovery response with the success flag and message in Args[1].
        /// Failures are logged and rethrown.
        /// </summary>
        public static Packet GeneratePasswordRecoveryResponse(bool success, string message)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>()
                    {
                        ((short) CustomerActions.PasswordRecoveryResponse).ToString(),
                        new CustomerPasswordRecoveryResponseEventArgs()
                        {
                            Success =success,
                            Message =message
                        }.ToString(),
                    };

                    return new Packet(PacketType.Customer, (short)CustomerActions.PasswordRecoveryResponse, null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks up customers by a phone number through an external CRM endpoint. The value is set
        /// only when the call reports no error. An exception is logged together with the number and
        /// recorded in the result.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebCus>>> GetByNumberAsync(long number, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebCus>>();


            try
            {
                var baseRet = await HttpHelpers.GetFromApi<List<WebCus>>($"https://crm.vendor.example/api/Customer/List/{number}", token);
                ret.AddReturnedValue(baseRet);
                if (!baseRet.HasError)
                    ret.value = baseRet.value.Data;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Number:{number}");
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// Entry point for incoming customer packets. It casts PacketActions to CustomerActions and
        /// raises the matching event with the connection attached. Cancellation exceptions
        /// propagate to the caller, while any other failure, including an unknown action, is logged
        /// and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            using (new JaegerMonitor())
            {

                try
                {
                    // Without a connection there is no token or context to hand to handlers, so
                    // the packet is ignored silently.
                    if (connection == null)
                        return;
                    // Stops before dispatch if the connection has already been cancelled. The
                    // resulting OperationCanceledException is rethrown by the outer catch.
                    connection.cancellationToken.ThrowIfCancellationRequested();
                    switch ((CustomerActions)pack.PacketActions)
                    {
                        case CustomerActions.SaveRequest:
                            await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebCus>(pack, connectionUniqueId, connection), connection.cancellationToken);
                            break;
                        case CustomerActions.SaveResponse:
                            await Utilities.RaiseEvent(OnSaveResponse, this, new SaveResponseEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken);
                            break;
                        case CustomerActions.ReadRequest:
                            // Request-style actions carry their data in Args[1], so it is
                            // deserialized here and the connection details are attached before
                            // raising. A packet with fewer than two Args fails here and is logged.
                            var readRequestArgs = Json.FromJson<CustomerReadEventArgs>(pack.Args[1]);
                            readRequestArgs.ConnectionUniqueId = connectionUniqueId;
                            readRequestArgs.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, readRequestArgs, connection.cancellationToken);
                            break;
                        case CustomerActions.ReadResponse:
                            try
                            {
                                var arg = new ConnectionEventArgs<WebCus>(pack, connectionUniqueId, connection);
                                // Packets built with isSync go to OnSync, and all others go to
                                // OnReadResponse, with the same event args either way.
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent(OnSync, this, arg, connection.cancellationToken);
                                else await Utilities.RaiseEvent(OnReadResponse, this, arg, connection.cancellationToken);
                            }
                            catch (OperationCanceledException) { throw; }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                            break;
                        case CustomerActions.Reset:
                            break;
                        case CustomerActions.DeleteRequest:
                            // Raised only when a handler is subscribed. Handler failures other
                            // than cancellation are logged locally.
                            if (OnDeleteRequest != null)
                                try
                                {
                                    await Utilities.RaiseEvent(OnDeleteRequest, this, new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection), connection.cancellationToken);
                                }
                                catch (OperationCanceledException) { throw; }
                                catch (Exception ex)
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                                }
                            break;
                        case CustomerActions.CommitRequest:
                            var comReqArgs = Json.FromJson<CustomerCommitRequestEventArgs>(pack.Args[1]);
                            comReqArgs.ConnectionUniqueId = connectionUniqueId;
                            comReqArgs.Connection = connection;
                            await Utilities.RaiseEvent(OnTempCommitRequest, this, comReqArgs, connection.cancellationToken);
                            break;
                        case CustomerActions.CommitResponse:
                            var comResArgs = Json.FromJson<CustomerTempResponseEventArgs>(pack.Args[1]);
                            comResArgs.ConnectionUniqueId = connectionUniqueId;
                            comResArgs.Connection = connection;
                            await Utilities.RaiseEvent(OnTempCommitResponse, this, comResArgs, connection.cancellationToken);
                            break;
                        case CustomerActions.TempSaveRequest:
                            var tmpSafeReqArgs = Json.FromJson<CustomerTempSaveRequestEventArgs>(pack.Args[1]);
                            // The customer comes from PacketContents, where
                            // GenerateTempSaveRequest placed its JSON, and the IP-bearing args
                            // come from Args[1].
                            tmpSafeReqArgs.TempCustomer = Json.FromJson<WebCus>(pack.PacketContents,true);
                            tmpSafeReqArgs.ConnectionUniqueId = connectionUniqueId;
                            tmpSafeReqArgs.Connection = connection;
                            await Utilities.RaiseEvent(OnTempSaveRequest, this, tmpSafeReqArgs, connection.cancellationToken);
                            break;
                        case CustomerActions.PasswordRecoveryRequest:
                            var passwordRecoveryRequestArgs = Json.FromJson<CustomerPasswordRecoveryRequestEventArgs>(pack.Args[1]);
                            passwordRecoveryRequestArgs.ConnectionUniqueId = connectionUniqueId;
                            passwordRecoveryRequestArgs.Connection = connection;
                            await Utilities.RaiseEvent(OnPasswordRecoveryRequest, this, passwordRecoveryRequestArgs, connection.cancellationToken);
                            break;
                        case CustomerActions.PasswordRecoveryResponse:
                            var PasswordRecoveryResponseArgs = Json.FromJson<CustomerPasswordRecoveryResponseEventArgs>(pack.Args[1]);
                            PasswordRecoveryResponseArgs.ConnectionUniqueId = connectionUniqueId;
                            PasswordRecoveryResponseArgs.Connection = connection;
                            await Utilities.RaiseEvent(OnPasswordRecoveryResponse, this, PasswordRecoveryResponseArgs, connection.cancellationToken);
                            break;
                        case CustomerActions.TempSaveResponse:
                            var TmpSafeResArgs = Json.FromJson<CustomerTempResponseEventArgs>(pack.Args[1]);
                            TmpSafeResArgs.ConnectionUniqueId = connectionUniqueId;
                            TmpSafeResArgs.Connection = connection;
                            await Utilities.RaiseEvent(OnTempSaveResponse, this, TmpSafeResArgs, connection.cancellationToken);
                            break;
                        default:
                            // An action with no case here is reported with the packet's text. The
                            // outer catch logs it, so the caller does not see the exception.
                            throw new Exception($"pack.PacketActions:{pack.PacketActions}//{pack.ToString(false)}");
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        #region IDisposable
        /// <summary>
        /// Delegates to Dispose(true).
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
        }
        public override void Dispose(bool disposing)
        {
            try
            {
                // Repeated calls return at once. The flag is set before the handlers are cleared.
                if (IsDisposed)
                    return;
                IsDisposed = true;

                // Clears all thirteen event fields so this instance stops referencing its
                // subscribers. Raising any event afterwards finds no handler.
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;
                if (OnSync != null)
                    OnSync = null;
                if (OnDeleteRequest != null)
                    OnDeleteRequest = null;
                if (OnDeleteResponse != null)
                    OnDeleteResponse = null;
                if (OnPasswordRecoveryRequest != null)
                    OnPasswordRecoveryRequest = null;
                if (OnPasswordRecoveryResponse != null)
                    OnPasswordRecoveryResponse = null;
                if (OnTempSaveResponse != null)
                    OnTempSaveResponse = null;
                if (OnTempCommitResponse != null)
                    OnTempCommitResponse = null;
                if (OnTempCommitRequest != null)
                    OnTempCommitRequest = null;
                if (OnTempSaveRequest != null)
                    OnTempSaveRequest = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion


        #region Mapping
        /// <summary>
        /// Copies source onto destination, creating a new WebCus when destination is null. A null
        /// source returns null even if a destination was passed. An exception is logged, and the
        /// partly filled destination is still returned.
        /// </summary>
        public async Task<WebCus> MapAsync(string contextGuid, WebCus source, WebCus destination = null, string tranName = "", CancellationToken token = default)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                }
                else
                {
                    if (destination == null)
                        destination = new WebCus();
                    destination.Email = source.Email;
                    destination.Id = source.Id;
                    destination.AreaGuid = source.AreaGuid;
                    // Maps source.Numbers, which is the stored list or the one synthesized from
                    // the phone fields, and assigns it through the Numbers setter. That setter
                    // also rewrites Tel1 to RT10, but the direct copies further down then
                    // overwrite them with the source's own values.
                    destination.Numbers = await new WebTafsilNumbers().MapListAsync(contextGuid, source?.Numbers, new List<WebTafsilNumbers>(), tranName);
                    destination.Name = source.Name;
                    destination.Family = source.Family;
                    destination.SupervisorGuid = source.SupervisorGuid;
                    destination.Tel1 = source.Tel1;
                    destination.Tel2 = source.Tel2;
                    destination.Fax = source.Fax;
                    destination.VisitorId = source.VisitorId;
                    destination.Mob1 = source.Mob1;
                    destination.Mob2 = source.Mob2;
                    destination.Address1 = source.Address1;
                    destination.Address2 = source.Address2;
                    destination.Description = source.Description;
                    destination.Zip = source.Zip;
                    destination.Account = source.Account;
                    destination.Tell1 = source.Tell1;
                    destination.Status = source.Status;
                    // Id is assigned a second time here, with the same source value.
                    destination.Id = source.Id;
                    destination.Title = source.Title;
                    destination.EtebarCheck = source.EtebarCheck;
                    destination.EghtesadiNo = source.EghtesadiNo;
                    destination.CodeMeli = source.CodeMeli;
                    destination.Company = source.Company;
                    destination.Job = source.Job;
                    destination.Etebar = source.Etebar;
                    // Code and LongCode share one backing field, so the LongCode assignment on the
                    // next line determines the final code.
                    destination.Code = source.Code;
                    destination.LongCode = source.LongCode;
                    // This copies the Date getter's result, so a source whose Date was never set
                    // gives the destination the current time as a stored value.
                    destination.Date = source.Date;
                    // PicFace and PicSign copy the filtered getter values, so a stored
                    // avatar-service URL arrives as "".
                    destination.PicFace = source.PicFace;
                    destination.PicSign = source.PicSign;
                    destination.Password = source.Password;
                    destination.User = source.User;
                    destination.DefPrice = source.DefPrice;
                    destination.IsBazaryab = source.IsBazaryab;
                    destination.IsSupervisor = source.IsSupervisor;
                    destination.IsEtebari = source.IsEtebari;
                    destination.SupervisorId = source.SupervisorId;
                    destination.RSTR1 = source.RSTR1;
                    destination.RSTR2 = source.RSTR2;
                    destination.RSTR3 = source.RSTR3;
                    destination.RSTR4 = source.RSTR4;
                    destination.RSTR5 = source.RSTR5;
                    destination.RSTR6 = source.RSTR6;
                    destination.RSTR7 = source.RSTR7;
                    destination.RSTR8 = source.RSTR8;
                    destination.RSTR10 = source.RSTR10;
                    destination.RT1 = source.RT1;
                    destination.RT2 = source.RT2;
                    destination.RT3 = source.RT3;
                    destination.RT4 = source.RT4;
                    destination.RT5 = source.RT5;
                    destination.RT6 = source.RT6;
                    destination.RT7 = source.RT7;
                    destination.RT8 = source.RT8;
                    destination.RT9 = source.RT9;
                    destination.RT10 = source.RT10;
                    destination.Rdate1 = source.Rdate1;
                    destination.RDate2 = source.RDate2;
                    destination.RDate3 = source.RDate3;
                    destination.Rdate4 = source.Rdate4;
                    destination.RDate5 = source.RDate5;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Location = source.Location;
                    destination.Special = source.Special;
                    destination.CustType = source.CustType;
                    destination.TafsilId = source.TafsilId;
                    destination.TafsilLevel = source.TafsilLevel;
                    destination.GroupGuid = source.GroupGuid;
                    destination.TitleGuid = source.TitleGuid;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.BPercent = source.BPercent;
                    destination.ServerStatus = source.ServerStatus;
                    destination.ResetTime = source.ResetTime;
                    destination.InPlacePayment = source.InPlacePayment;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    // FullName's setter discards the value, and the destination's FullName is
                    // derived from the Name and Family already copied.
                    destination.FullName = source.FullName;
                    destination.IsDisposed = source.IsDisposed;
                    destination.TaxType = source.TaxType;
                    // Members absent from this list, such as IdGroup, CardList, MetaDataList,
                    // TafsilGroupGuid, ClientVersion and RoleGuid, keep whatever the destination
                    // already held.
                    destination.Version = source.Version;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// Delegates to MapperUtilities.MapListAsync with this instance as the per-item mapper, so
        /// each element goes through MapAsync.
        /// </summary>
        public Task<List<WebCus>> MapListAsync(string contextGuid, IEnumerable<WebCus> source, List<WebCus> destination = null, string tranName = "", CancellationToken token = default)
        {
            return MapperUtilities.MapListAsync(source, contextGuid, this, destination, tranName);
        }
        #endregion

        #region IEditableDelivery
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask) => throw new NotImplementedException();
        #endregion
    }
}

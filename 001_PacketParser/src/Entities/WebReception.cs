/*
 * Holds one receipt record made of cash, bank, check and transfer rows under one counterpart, and
 * moves it between peers as Reception packets. The static Generate methods turn record lists or
 * save results into packets tagged with a ReceptionActions value, and GenerateReadRequest builds a
 * single read request by hand. An instance acts as the receiver: DataReceived maps an incoming
 * packet's action to one of four events, and Dispose clears those events and marks the instance so
 * that later deliveries throw. The Sum properties total the row lists for display and for
 * CheckValidation, which also assigns a Guid when none is set.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static PacketParser.Utilities;
namespace PacketParser.Entities
{
    [Serializable]
    public class WebReception : Serializable<WebReception>, IReception, IHasGuid, IHasModified, IHasStatus,IHasJustGuid,IHasSanadNo, IReceiver, INpDisposable, IDisposable
    {
        #region [ Methods ]
        private const int ChunckSizeKB = 100;
        /// <summary>
        /// These four events are raised only by DataReceived, one per action. Each handler returns
        /// a Task that DataReceived awaits, and Dispose sets all four back to null.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebReception>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ReadOperationEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebReception>, Task> OnReadResponse;
        public int Id { get; set; }
        public bool IsChecked { get; set; }
        public int Id2 { get; set; }

        public int MoeinId { get; set; }
        public int TafsilId { get; set; }
        public string FullName { get; set; }
        public Guid TafsilGuid { get; set; }

        public short SanadSt { get; set; }
        public DateTime? TransferDate { get; set; }
        /// <summary>
        /// The getter always returns 0 and the setter discards its value, so nothing assigned here
        /// is kept.
        /// </summary>
        [Obsolete]
        public int SanadNo { get { return 0; } set { } }
        public short StatusId { get; set; }
        public int SanadNumber { get; set; }
        /// <summary>
        /// XmlIgnore and JsonIgnore keep this computed total out of serialized output. It reads
        /// ListNaghd once into a local and returns zero when the list is null.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual decimal SumNaghd
        {
            get
            {
                var _ListNaghd = ListNaghd;
                if (_ListNaghd == null)
                    return decimal.Zero;
                // A null row adds zero instead of failing the sum.
                return _ListNaghd.Sum(p => (p?.Price ?? decimal.Zero));
            }
        }
        /// <summary>
        /// Follows the same pattern as SumNaghd over ListBank: a null list gives zero, and null
        /// rows add nothing.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual decimal SumBank
        {
            get
            {
                var _lstbank = ListBank;
                if (_lstbank == null)
                    return decimal.Zero;
                return _lstbank.Sum(p => (p?.Price ?? decimal.Zero));
            }
        }
        /// <summary>
        /// Checks whose Status is ENUMCheck.BatelShode are left out. For example, an active row of
        /// 100 and a BatelShode row of 40 total 100.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual decimal SumCheck
        {
            get
            {
                var _ListCheck = ListCheck;
                if (_ListCheck == null)
                    return decimal.Zero;
                return _ListCheck.Where(p => p.Status != ENUMCheck.BatelShode).Sum(p => (p?.Price ?? decimal.Zero));
            }
        }

        /// <summary>
        /// Gives a signed total of the transfer rows: a row with a positive Debit adds that Debit,
        /// and any other row subtracts its Credit. Rows (Debit 500, Credit 0) and (Debit 0, Credit
        /// 200) give 300.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual decimal SumEnteghal
        {
            get
            {
                using JaegerMonitor monitor = new();
                try
                {
                    decimal Total;
                    Total = 0;
                    if (ListEnteghal != null && ListEnteghal.Count > 0)
                    {
                        foreach (var item in ListEnteghal)
                        {
                            // A row that carries both a positive Debit and a Credit counts only
                            // its Debit.
                            if (item.Debit > 0)
                            {
                                Total += item.Debit;
                            }
                            else
                            {
                                Total -= item.Credit;
                            }
                        }
                    }
                    return Total;
                }
                catch (Exception ex)
                {
                    // The error is logged and then rethrown, so a caller reading Sum sees the
                    // failure too.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        public decimal AfterAccount { get; set; }
        public decimal BeforeAccount { get; set; }
        public bool Status { get; set; }
        public virtual short IdUser { get; set; }
        public string Description { get; set; }
        public DateTime Modified { get; set; }
        public DateTime Date { get; set; }
        public DateTime? DateUtc { get; set; }
        /// <summary>
        /// Converts Date through Calendar.MiladiToCalture on every read. JsonIgnore keeps it out of
        /// JSON, so only Date itself travels.
        /// </summary>
        [JsonIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToCalture(Date);
            }
        }
        /// <summary>
        /// This grand total is what CheckValidation tests. With checks of 100, transfers of 300,
        /// bank of 50 and cash of 20, it returns 470.
        /// </summary>
        [JsonIgnore]
        public virtual decimal Sum { get { return SumCheck + SumEnteghal + SumBank + SumNaghd; } }
        public ENSource Source { get; set; }
        public string LkSerial { get; set; }
        public string HddSerial { get; set; }
        public string CpuSerial { get; set; }
        public DateTime DateSabt { get; set; }
        public string AndroidIme { get; set; }
        public string Ip { get; set; }
        public int ReferencedId { get; set; }
        /// <summary>
        /// Any of these four lists may be null, and each Sum property treats a null list as zero.
        /// </summary>
        public List<WebReceptionCheck> ListCheck { get; set; }
        public List<WebReceptionNaghd> ListNaghd { get; set; }
        public List<WebReceptionHavale> ListBank { get; set; }
        public List<WebSanad_Det> ListEnteghal { get; set; }
        [JsonIgnore]
        public string ReceptionData { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        /// <summary>
        /// true:Send to Backup Device,false:Fail
        /// </summary>
        public bool? DeliveryStatus { get; set; }
        /// <summary>
        /// Picks one of three Persian labels: one when DeliveryStatus is null, one for true and one
        /// for false.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string DeliveryStatusFa { get { return DeliveryStatus != null ? (DeliveryStatus == true ? "تحویل شده" : "خطا در تحویل") : "ارسال شده"; } }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        /// <summary>
        /// Starts out empty, and CheckValidation replaces an empty Guid with a new one.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;
        public bool IsTemp { get; set; }
        public DependencyType DependencyType { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
        [JsonIgnore]
        [XmlIgnore]
        public WebCus CusInfo { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid UserGuid { get; set; }
        public string HostRefrenced { get; set; }
        /// <summary>
        /// برای جلوگیری از هدر رفتن منابع توسط همروندی ناخواسته، این پارامتر مشخص می کند که این شی نابود شده است یا خیر
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Create packet
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebReception> items)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // A null or empty sequence throws NullReferenceException, which the catch logs and
                // rethrows. Otherwise the items are packed into Reception packets under the
                // SaveRequest action.
                if (items == null || items.Any() == false)
                    throw new NullReferenceException();
                return items.GeneratePackets(PacketType.Reception, (short)ReceptionActions.SaveRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Create packet
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // Uses the same guard as GenerateSaveRequest. Responses are packed under
                // SaveResponse without the compressResult argument that ReadResponse and Reset
                // pass.
                if (lst == null || (lst != null && lst.Count() == 0))
                    throw new NullReferenceException();
                return lst.GeneratePackets(PacketType.Reception, (short)ReceptionActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Create save response packet
        /// </summary>
        /// <param name="HostID"></param>
        /// <param name="guid"></param>
        /// <param name="Date"></param>
        /// <param name="Shortmessage"></param>
        /// <param name="message"></param>
        /// <param name="SaveResultStatus"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveResponse(int HostID, Guid guid, DateTime Date, string Shortmessage, string message, bool SaveResultStatus)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // Wraps a single result in a one-element array and delegates to the list overload,
                // so it passes the non-empty guard and shares its logging path.
                var tmp = new SaveResponse()
                {
                    ReferencedId = HostID,
                    Guid = guid,
                    Date = Date,
                    Shortmessage = Shortmessage,
                    Message = message,
                    SaveResultStatus = SaveResultStatus
                };
                return GenerateSaveResponse(new SaveResponse[] { tmp });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Create packet
        /// </summary>
        /// <param name="Args">None</param>
        /// <param name="ConnectionUniqueId"></param>
        /// <param name="status">Filter for posting status of receptions</param>
        /// <param name="ChangeReadST"></param>
        /// <param name="Top"></param>
        /// <param name="Source"></param>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public static Packet GenerateReadRequest(string[] Args, string ConnectionUniqueId, ReadStatus status, bool ChangeReadST, short Top, ENSource Source, short DepId, int UId, long LKSerial)
        {
            using JaegerMonitor monitor = new();
            try
            {
                // Args[0] holds the action number and Args[1] the ReadOperationEventArgs text
                // carrying ChangeReadST, Top and status. DataReceived reads that text back from
                // Args[1] on the receiving side.
                var lst = new List<string>();
                lst.Add(((short)ReceptionActions.ReadRequest).ToString());
                lst.Add(new ReadOperationEventArgs { ChangeReadST = ChangeReadST, Top = Top, Status = status }.ToString());
                var args = lst;
                return new Packet(PacketType.Reception, (short)ReceptionActions.ReadRequest, (byte[])null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Create packet
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebReception> items)
        {
            // Null or empty input throws NullReferenceException here, before the monitor starts
            // and outside the try, so it is not logged.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using JaegerMonitor monitor = new();
            try
            {
                if (items == null || (items != null && items.Count() == 0))
                    throw new NullReferenceException();
                // Read results are packed with compressResult set, the same way Reset packs its
                // items.
                return items.GeneratePackets(PacketType.Reception, (short)ReceptionActions.ReadResponse, compressResult: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Create packet to update a reception status(without any response, means that after packet delivery, dependent program close connection)
        /// </summary>
        /// <param name="receptions"></param>
        /// <returns></returns>
        public static List<Packet> GenerateReset(IEnumerable<WebReception> receptions)
        {
            // Uses the same null-or-empty guard, but with no try block the exception propagates
            // without being logged.
            if (receptions == null || (receptions != null && receptions.Count() == 0))
                throw new NullReferenceException();
            return receptions.GeneratePackets(PacketType.Reception, (short)ReceptionActions.Reset, compressResult: true);
        }
        /// <summary>
        /// Check data validation before save request
        /// </summary>
        /// <returns></returns>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            using JaegerMonitor monitor = new();
            // Problems are collected as Warning entries rather than thrown, so one call reports
            // every failing rule. An unexpected exception is also recorded into the same result.
            ReturnedSaveFuncInfo returned = new ReturnedSaveFuncInfo();
            try
            {
                // Date must lie within the two fixed bounds in this condition, both ends
                // inclusive. A value outside them adds a warning keyed Date.
                if (this.Date < new DateTime(2010, 01, 01) || this.Date > new DateTime(2099, 01, 01))
                    returned.AddReturnedValue(ReturnedState.Warning, "تاریخ وارد شده جهت برگه دریافت معتبر نمی باشد", "Date");
                // A counterpart counts as given if either TafsilId is positive or TafsilGuid is
                // set. The warning is added only when both are missing.
                if (this.TafsilId <= 0 && TafsilGuid == Guid.Empty)
                    returned.AddReturnedValue(ReturnedState.Warning, "ردیف طرف حساب انتخاب شده جهت صدور برگه دریافت معتبر نمی باشد", "TafsilId");

                // Sum covers all four row lists, so a record whose only rows are BatelShode checks
                // totals zero and is flagged.
                if (Sum <= decimal.Zero)
                    returned.AddReturnedValue(ReturnedState.Warning, "برگه دریافت با مبلغ صفر یا منفی قابل ثبت نمیباشد.", "Sum");
                // This runs even when warnings were added, so validation can change the object's
                // Guid. After the first call the Guid stays fixed on later calls.
                var Gu = this.Guid;
                if (Gu == Guid.Empty)
                    this.Guid = Guid.NewGuid();
            }
            catch (Exception ex)
            {
                returned.AddReturnedValue(ex);
            }
            return returned;
        }
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to an enum does not fail, so an undefined value comes back from
                // ToString as its number.
                ReceptionActions receptions = (ReceptionActions)action;
                return receptions.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }
        public string GetPacketActionName(short action)
        {
            try
            {
                // Returns the text from Utilities.GetDisplay for the action, or Error(n) with the
                // action number if that call throws.
                return Utilities.GetDisplay((ReceptionActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // This check runs before anything else, so a packet arriving after Dispose raises
            // ObjectDisposedException to the caller instead of reaching the cleared events.
            if (this.IsDisposed == true)
                throw new ObjectDisposedException(this.GetType().Name);
            using JaegerMonitor monitor = new();
            try
            {
                // Each known action raises its matching event with the connection's cancellation
                // token. Unknown actions fall through to default and are ignored.
                switch ((ReceptionActions)pack.PacketActions)
                {
                    case ReceptionActions.SaveRequest:
                        {
                            var stPacketArgs1 = pack.PacketContents.FromJson<List<WebReception>>(true);
                            // Handlers receive the raw packet inside ConnectionEventArgs and read
                            // its contents themselves.
                            await this.OnSaveRequest.RaiseEvent(this, new ConnectionEventArgs<WebReception>(pack, connectionUniqueId,
                                                                                                   connection), connection.cancellationToken, 60);
                            break;
                        }
                    case ReceptionActions.SaveResponse:
                        {
                            var stPacketArgs2 = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await this.OnSaveResponse.RaiseEvent(this, stPacketArgs2, connection.cancellationToken, 60);
                            break;
                        }
                    case ReceptionActions.ReadRequest:
                        {
                            // The read options come from Args[1], the slot GenerateReadRequest
                            // fills. The connection id and the connection are attached here
                            // because the packet does not carry them.
                            var stPacketArgs3 = pack.Args[1].FromJson<ReadOperationEventArgs>();
                            stPacketArgs3.ConnectionUniqueId = connectionUniqueId;
                            stPacketArgs3.Connection = connection;
                            await this.OnReadRequest.RaiseEvent(this, stPacketArgs3, connection.cancellationToken, 60);
                            break;
                        }
                    case ReceptionActions.ReadResponse:
                        {
                            var stPacketArgs4 = new ConnectionEventArgs<WebReception>(pack, connectionUniqueId, connection);
                            await this.OnReadResponse.RaiseEvent(this, stPacketArgs4, connection.cancellationToken, 60);
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation propagates to the caller unchanged.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including a handler error, is logged and swallowed, so
                // DataReceived completes normally.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public byte[] ToBytes()
        {
            using JaegerMonitor monitor = new();
            try
            {
                // Serializes through ToBytesJson; a failure is logged and then rethrown.
                return this.ToBytesJson();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public void Dispose()
        {
            try
            {
                // IsDisposed is set before the handlers are cleared, so a repeat call does nothing
                // and DataReceived refuses new packets. Nulling the four events drops the
                // references to their subscribers.
                if (this.IsDisposed == false)
                {
                    this.IsDisposed = true;
                    if (this.OnReadRequest != null) this.OnReadRequest = null;
                    if (this.OnReadResponse != null) this.OnReadResponse = null;
                    if (this.OnSaveRequest != null) this.OnSaveRequest = null;
                    if (this.OnSaveResponse != null) this.OnSaveResponse = null;
                }
            }
            catch (Exception ex)
            {
                // Errors during disposal are logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
    }
}

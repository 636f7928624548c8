/*
 * Holds a cheque record's fields and moves cheque data over the packet protocol. Static builders
 * turn Guids, records or save results into packets for delete, read, save and save-result actions,
 * and DataReceived reads an incoming packet's action code and raises the matching async event. The
 * builders throw NullReferenceException on null or empty input, log it and rethrow it, except
 * GenerateSaveRequest, which logs and returns null. Handlers attach to the six events. Dispose
 * clears every handler and marks the object disposed, after which DataReceived throws
 * ObjectDisposedException. The ReadRequest branch of DataReceived depends on the argument layout
 * that GenerateReadRequest builds.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebViewCheckM : Serializable<WebViewCheckM>, IReceiver, IViewCheckM, ISyncFromClient2Server<WebViewCheckM>, IDeliverableEntity, IEditableDelivery
    {
        #region Properties
        public Guid Guid { get; set; }
        public DateTime ResetTime { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// The explicit IHasStatus.Status is true for every Status value except
        /// ENUMCheck.BatelShode. It is computed on each read and kept out of Newtonsoft JSON and
        /// XmlSerializer output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        bool IHasStatus.Status { get => Status != ENUMCheck.BatelShode; }

        public string BankName { get; set; }
        public decimal Price { get; set; }
        public ENUMCheck Status { get; set; }
        public string STName { get; set; }
        /// <summary>
        /// Each textual date here has a DateTime partner with an M suffix (DateSanad/DateSanadM,
        /// DateCheck/DateCheckM, DateBargashtORVosol/DateBargashtORVosolM). Nothing in this class
        /// converts between the two, so code that changes one must set the other itself.
        /// </summary>
        public string DateSanad { get; set; }
        public DateTime DateSanadM { get; set; }
        public string DateCheck { get; set; }
        public DateTime DateCheckM { get; set; }
        public string DateBargashtORVosol { get; set; }
        public DateTime DateBargashtORVosolM { get; set; }
        public string DateToPlace { get; set; }
        public string Place { get; set; }
        public string Description { get; set; }
        public string Number { get; set; }
        /// <summary>
        /// The empty-message Obsolete attribute makes every use of IDSanad raise a compiler
        /// warning. GuidSanad is the Guid-typed property beside it.
        /// </summary>
        [Obsolete("")]
        public int IDSanad { get; set; }
        public Guid GuidSanad { get; set; }
        public Guid PardakhtGuid { get; set; }
        public int PardakhtId { get; set; }
        public bool Personal { get; set; }
        public string HesabNum { get; set; }
        public string CustomerFullName { get; set; }
        public bool Aval2re { get; set; }
        public long PoshtNomreh { get; set; }
        public Guid VisitorGuid { get; set; }
        public Guid PardazandeTafsilGuid { get; set; }
        public bool IsEnteghali { get; set; }
        public short Version { get; set; }
        public string Sayadi_Name { get; set; }
        public string Sayadi_Identity { get; set; }
        public long Sayadi_NationalCode { get; set; }
        public bool SayadiRegistered { get; set; }
        /// <summary>
        /// No constructor or initializer sets this list, so it stays null until something assigns
        /// it.
        /// </summary>
        public List<WebChequeMOperation> OperationList { get; set; }
        #endregion

        #region Methods

        #region GenerateDeleteRequest
        /// <summary>
        /// Builds delete packets from record Guids alone. The overload below takes whole records
        /// instead. Both pass setClientId: true and the caller's partition.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(List<Guid> viewCheckM, int partitionId)
        {
            using (var Jaegere = new JaegerMonitor("GenerateDeleteRequest"))
            {
                try
                {
                    // A null or empty list throws NullReferenceException. The catch below logs it
                    // and rethrows it, so callers see that exception rather than an empty result.
                    if (viewCheckM == null || viewCheckM != null && viewCheckM.Count() == 0)
                        throw new NullReferenceException();

                    return viewCheckM?.GeneratePackets(PacketType.ViewCheckM, (short)ViewCheckMActions.DeleteRequest, partitionId: partitionId, setClientId: true);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Takes the same path as the Guid overload, but GeneratePackets receives full
        /// WebViewCheckM records. Count() on a lazy sequence enumerates it once here, before
        /// GeneratePackets runs.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebViewCheckM> viewCheckM, int partitionId)
        {
            using (var Jaegere = new JaegerMonitor("GenerateDeleteRequest"))
            {
                try
                {
                    if (viewCheckM == null || viewCheckM != null && viewCheckM.Count() == 0)
                        throw new NullReferenceException();

                    return viewCheckM?.GeneratePackets(PacketType.ViewCheckM, (short)ViewCheckMActions.DeleteRequest, partitionId: partitionId, setClientId: true);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        #endregion

        #region GenerateReadRequest
        /// <summary>
        /// Builds one packet asking for the records changed relative to the given timestamp. Unlike
        /// the other builders, it does not use GeneratePackets and its partition argument is fixed
        /// at 0.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (var Jaegere = new JaegerMonitor("GenerateReadRequest"))
            {
                try
                {
                    List<string> args = new List<string>();

                    // Argument order matters. Index 0 holds the action code as text, and index 1
                    // holds the serialized ViewCheckMReadEventArgs, which DataReceived parses with
                    // Json.FromJson from pack.Args[1].
                    args.Add(((short)ViewCheckMActions.ReadRequest).ToString());
                    args.Add((new ViewCheckMReadEventArgs { Modified = modified }).ToString());

                    // Guid.NewGuid() gives each read request its own identifier, so two requests
                    // with the same timestamp still produce distinct packets.
                    return new Packet(PacketType.ViewCheckM, (short)ViewCheckMActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        #endregion

        #region GenerateReadResponse
        /// <summary>
        /// The null-or-empty check runs before the JaegerMonitor exists. An empty input throws
        /// NullReferenceException directly, without reaching the logging catch.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebViewCheckM> items, short partition, bool isSync = false)
        {
            if (items == null
                || items.Count() <= 0)
                throw new NullReferenceException();
            using (var Jaegere = new JaegerMonitor("GenerateReadResponse"))
            {
                try
                {
                    if (items == null || items != null && items.Count() == 0)
                        throw new NullReferenceException();

                    // isSync goes to GeneratePackets. On receipt, DataReceived sends ReadResponse
                    // packets whose IsSynced is true to OnSync and all others to OnReadResponse.
                    return items?.GeneratePackets(PacketType.ViewCheckM, (short)ViewCheckMActions.ReadResponse, isSync: isSync, partitionId: partition, setClientId: true);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        #endregion

        #region [GenerateSaveRequest]
        /// <summary>
        /// GenerateSaveRequest has no setClientId argument. Its catch returns null instead of
        /// rethrowing, so callers must check for null: a null or empty input, or any failure in
        /// GeneratePackets, gives null.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebViewCheckM> viewCheckMs, int partitionId)
        {
            using (var Jaegere = new JaegerMonitor("GenerateSaveRequest"))
            {
                try
                {
                    if (viewCheckMs == null || viewCheckMs != null && !viewCheckMs.Any())
                        throw new NullReferenceException();

                    return viewCheckMs?.GeneratePackets(PacketType.ViewCheckM, (short)ViewCheckMActions.SaveRequest, partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        #endregion

        #region GenerateSaveResponse
        /// <summary>
        /// Save results are packed with no partition and no setClientId. Null or empty input throws
        /// NullReferenceException after logging.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var Jaegere = new JaegerMonitor("GenerateSaveResponse"))
            {
                try
                {
                    if (responses == null || responses != null && responses.Count() == 0)
                        throw new NullReferenceException();

                    return responses?.GeneratePackets(PacketType.ViewCheckM, (short)ViewCheckMActions.SaveResponse);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        #endregion
        #region GetPacketActionEnumName
        /// <summary>
        /// Casting a short to an enum does not validate it, so a code with no matching
        /// ViewCheckMActions member turns into its digits. For example, 99 returns "99".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                return ((ViewCheckMActions)(action)).ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return String.Format("Error({0})", action);
            }
        }

        #endregion
        #region GetPacketActionName
        /// <summary>
        /// Returns whatever Utilities.GetDisplay gives for the action. If that call throws, the
        /// error is logged and the text is built from the raw code, so 7 becomes "Error(7)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay(((ViewCheckMActions)(action)));
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return String.Format("Error({0})", action);
            }
        }
        #endregion
        #region DataReceived
        /// <summary>
        /// این متد پیامها که از سمت کاربر دریافت شده است را به خواننده مورد نظر ارسال می نماید
        /// متد ارسال در این فایل گذاشته شده تا تغییرات در شرایط خواندن و اکشن های مورد نظر قابل دسترس باشد
        /// </summary>
        /// <param name="pack">خود پیام</param>
        /// <param name="connectionUniqueId">شماره اتصال کاربر</param>
        /// <param name="connection">دست رسی به خواندن و ارسال پیام</param>
        /// <returns></returns>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // This check comes before the monitor and the try block, so a disposed instance always
            // throws ObjectDisposedException to the caller instead of having it logged.
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using (var Jaegere = new JaegerMonitor("DataReceived"))
            {
                try
                {
                    // A null connection ends the call quietly. No event is raised and nothing is
                    // logged.
                    if (connection == null)
                        return;

                    // Cancellation is checked once before dispatch. Each RaiseEvent call also
                    // receives the same token.
                    connection?.cancellationToken.ThrowIfCancellationRequested();

                    switch ((ViewCheckMActions)pack.PacketActions)
                    {
                        case ViewCheckMActions.SaveResponse:
                            var y = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, y, connection.cancellationToken);
                            break;

                        case ViewCheckMActions.ReadRequest:
                            // The payload is parsed from Args[1], the slot GenerateReadRequest
                            // fills. ConnectionUniqueId and Connection are then set on the parsed
                            // object, so OnReadRequest handlers get the live connection together
                            // with the Modified value.
                            var md = Json.FromJson<ViewCheckMReadEventArgs>(pack.Args[1]);
                            md.ConnectionUniqueId = connectionUniqueId;
                            md.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, md, connection.cancellationToken);
                            break;

                        case ViewCheckMActions.ReadResponse:

                            var args = new ConnectionEventArgs<WebViewCheckM>(pack, connectionUniqueId, connection);
                            // The inner catch logs handler failures and then falls through to
                            // break. OperationCanceledException is rethrown so that cancellation
                            // still reaches the caller.
                            try
                            {
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                                else
                                    await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                            }
                            catch (OperationCanceledException)
                            {
                                throw;
                            }
                            catch (Exception e)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(e);
                            }
                            break;

                        case ViewCheckMActions.SaveRequest:
                            var x = new ConnectionEventArgs<WebViewCheckM>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, x, connection.cancellationToken);
                            break;

                        case ViewCheckMActions.DeleteRequest:
                            // Event args are built only when a delete handler is attached. With no
                            // handler, the packet is dropped without being logged.
                            if (OnDeletedRequest != null)
                            {
                                var z = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
                                try
                                {
                                    await Utilities.RaiseEvent(OnDeletedRequest, this, z, connection.cancellationToken);
                                }
                                catch (OperationCanceledException) { throw; }
                                catch (Exception e)
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(e);
                                }
                            }
                            break;

                        default:
                            // An unknown action code throws here, but the outer catch logs it and
                            // swallows it. The caller of DataReceived does not see it.
                            throw new System.Exception($"pack.PacketActions:{pack.PacketActions}//{pack.ToString(false)}");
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
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Every event is a Func that returns Task. Utilities.RaiseEvent awaits it with the
        /// connection's cancellation token, so handlers run inside DataReceived's await.
        /// </summary>
        public event Func<object, ViewCheckMReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebViewCheckM>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebViewCheckM>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebViewCheckM>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;
        #endregion


        #region Dispose
        /// <summary>
        /// IsDisposed is kept out of JSON and XML output, and only Dispose can set it.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }
        public void Dispose()
        {
            try
            {
                // A second call returns at once, so Dispose can be called more than once.
                if (IsDisposed)
                    return;

                // The flag is set before the handlers are cleared. Any later DataReceived call
                // then throws, instead of dispatching to events that are being emptied.
                IsDisposed = true;
                // Setting each event to null detaches all its subscribers at once. Handlers
                // attached before disposal will not run again.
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
                if (OnDeletedRequest != null)
                    OnDeletedRequest = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #region ISendable implemented
        /// <summary>
        /// These are plain auto-properties for server status and delivery outcome. Nothing in this
        /// class reads or writes them.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            throw new NotImplementedException();
        }

        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotImplementedException();
        }

        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask)
        {
            throw new NotImplementedException();
        }

        public Task<ReturnedSaveFuncInfo> Send2ServerAsync(CancellationToken token, EnSystem system, Priority priority)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

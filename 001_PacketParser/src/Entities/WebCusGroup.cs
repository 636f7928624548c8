/*
 * Defines a customer-group record that also serves as the packet handler for its own packet type.
 * The static Generate methods turn groups, Guids or save results into CustomerGroup packets
 * through Utilities.GeneratePackets, each inside a JaegerMonitor scope, and log failures to
 * WebErrorLog. On the receiving side, DataReceived reads the action code of an incoming packet and
 * awaits the matching event with the connection's cancellation token. Dispose marks the instance
 * disposed and drops every subscriber, after which DataReceived refuses further packets.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.ComponentModel;

namespace PacketParser.Entities
{
    /// <summary>
    /// A serializable customer group whose plain properties hold the group's data, while its events
    /// and DataReceived handle CustomerGroup packets.
    /// </summary>
    [Serializable]
    public class WebCusGroup : Serializable<WebCusGroup>, ICusGroup
    {
        const int ChunckSizeKB = 100;
        public short Id { get; set; }
        public bool Special { get; set; }
        public DateTime Modified { get; set; }
        public short TafsilLevelId { get; set; }
        public DateTime ResetTime { get; set; }

        /// <summary>
        /// Handlers return Task, so DataReceived awaits them through Utilities.RaiseEvent rather
        /// than firing and forgetting; each event matches one CusGroupActions value.
        /// </summary>
        public event Func<object, CusGroupReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCusGroup>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebCusGroup>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCusGroup>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;


        /// <summary>
        /// Builds a single ReadRequest packet with two text arguments: the constant 5, and the
        /// CusGroupReadEventArgs carrying the modified cutoff.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            // The monitor is disposed when the using block ends, whether the packet is built or an
            // exception escapes; every builder below follows this pattern.
            using (var jaeger = new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>();
                    args.Add(((short)5).ToString());
                    // DataReceived parses Args[1] back with Json.FromJson, so this string's format
                    // and its index must stay in step with that code.
                    args.Add(new CusGroupReadEventArgs() { Modified = modified }.ToString());
                    return new Packet(PacketType.CustomerGroup,
                     (short)CusGroupActions.ReadRequest,
                    null,
                     args.ToArray());
                }
                catch (Exception ex)
                {
                    // The error is logged and then rethrown, so the caller still sees the failure.
                    WebErrorLog.ErrorLogInstance.StartLog(ex,functionName:"GenerateReadRequest");
                    throw;
                }
            }
        }

        /// <summary>
        /// Splits the groups into ReadResponse packets; isSync is passed to GeneratePackets, and on
        /// receipt DataReceived uses the packet's IsSynced flag to choose between OnSync and
        /// OnReadResponse.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebCusGroup> groups, bool isSync = false)
        {
            // A null or empty input throws here, outside the try, so that case is not logged.
            if (groups == null || groups.Count() <= 0)
                throw new NullReferenceException();
            using (var jaeger = new JaegerMonitor())
            {

                try
                {
                    if (groups == null || groups.Count() <= 0)
                        throw new NullReferenceException();

                    return Utilities.GeneratePackets(groups, PacketType.CustomerGroup, action: (short)CusGroupActions.ReadResponse, isSync: isSync);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, functionName: "GenerateReadResponse");
                    // Unlike the other builders, this one swallows the error and returns null, so
                    // callers must check for null.
                    return null;
                }
            }
        }

        /// <summary>
        /// Delete requests carry only the Guids of the groups. A null or empty input throws before
        /// any monitoring or logging takes place.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> groups)
        {
            if (groups == null || !groups.Any())
                throw new NullReferenceException("CusGroups is null or empty!!");
            using (var jaeger = new JaegerMonitor())
            {
                try
                {
                    return Utilities.GeneratePackets(groups, PacketType.CustomerGroup, action: (short)CusGroupActions.DeleteRequest);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, functionName: "GenerateDeleteRequest");
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds SaveRequest packets for the given partition. Here the empty-input check sits
        /// inside the try, so that case is logged and then rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebCusGroup> groups, int partition)
        {
            using (var jaeger = new JaegerMonitor())
                try
                {
                    if (groups == null || !groups.Any())
                        throw new NullReferenceException();
                    // Builds the debug text from "Guid/Name" pairs of the groups; for example, a
                    // group named A gives "<guid>/A".
                    string message = Utilities.GenerateDebugDescription(groups.Select(p => string.Format("{0}/{1}", p.Guid, p.Name)), 5);
                    // The arguments are positional, so their order must match GeneratePackets;
                    // partition is the seventh argument.
                    return Utilities.GeneratePackets(groups, PacketType.CustomerGroup,
                        (short)CusGroupActions.SaveRequest,
                        null,
                        false,
                        null,
                        partition,
                        false,
                        message);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, functionName: "GenerateSaveRequest");
                    throw;
                }
        }

        /// <summary>
        /// Packs save results into SaveResponse packets the same way as save requests, with the
        /// partition position set to 0.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<PacketParser.EventArgs.SaveResponse> responses)
        {
            using (var jaeger = new JaegerMonitor())
                try
                {
                    if (responses == null || responses.Count() <= 0)
                        throw new NullReferenceException();

                    // Each result is described as "Guid:<guid>/Success:<status>/<message>" for the
                    // debug text.
                    string message = Utilities.GenerateDebugDescription(responses.Select(p => string.Format("Guid:{0}/Success:{1}/{2}", p.Guid, p.SaveResultStatus, p.Message)), 5);
                    return Utilities.GeneratePackets(responses, PacketType.CustomerGroup,
                        (short)CusGroupActions.SaveResponse,
                        null,
                        false,
                        null,
                        0,
                        false,
                        message);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, functionName: "GenerateSaveResponse");
                    throw;
                }
        }

        /// <summary>
        /// Returns the display text of the action; if the lookup throws, the error is logged and a
        /// text such as "Error(7)" is returned for action 7.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((Entities.CusGroupActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }

        /// <summary>
        /// Casting a short to the enum does not check it, so a value with no matching member gives
        /// its number as text, e.g. 99 gives "99".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                CusGroupActions act = (CusGroupActions)action;
                return act.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }
        /// <summary>
        /// Dispatches an incoming packet by its action code. A case with no subscriber returns at
        /// once, and action codes outside the switch are ignored. The packet is wrapped in the
        /// event-args type that the event expects.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // Once Dispose has run, incoming packets cause an ObjectDisposedException instead of
            // being dispatched.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (var jaeger = new JaegerMonitor())
            {
                try
                {
                    switch ((CusGroupActions)pack.PacketActions)
                    {
                        case CusGroupActions.SaveRequest:
                            {
                                if (OnSaveRequest == null)
                                    return;
                                var packet = new ConnectionEventArgs<WebCusGroup>(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, packet, connection.cancellationToken);
                                break;
                            }
                        case CusGroupActions.SaveResponse:
                            {
                                if (OnSaveResponse == null)
                                    return;
                                var packet = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, packet, connection.cancellationToken);
                                break;
                            }
                        case CusGroupActions.ReadRequest:
                            {
                                if (OnReadRequest == null)
                                    return;
                                // Unlike the other cases, the read request args come from the JSON
                                // in Args[1], so the connection details are attached by hand
                                // before the event is raised.
                                var packet = Json.FromJson<CusGroupReadEventArgs>(pack.Args[1]);
                                packet.ConnectionUniqueId = ConnectionUniqueId;
                                packet.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, packet, connection.cancellationToken);
                                break;
                            }
                        case CusGroupActions.ReadResponse:
                            {

                                // Either subscriber can take a read response, so the case returns
                                // only when both are missing.
                                if (OnReadResponse == null && OnSync == null)
                                    return;

                                var packet = new ConnectionEventArgs<WebCusGroup>(pack, ConnectionUniqueId, connection);
                                // A synced packet goes to OnSync when that event has subscribers.
                                // A synced packet with no OnSync subscriber falls through to
                                // OnReadResponse, and unsynced packets always go to
                                // OnReadResponse.
                                if (pack.IsSynced && OnSync != null)
                                {
                                    await Utilities.RaiseEvent(
                                        OnSync, this, packet, connection.cancellationToken);
                                }
                                else if (OnReadResponse != null)
                                    await Utilities.RaiseEvent(OnReadResponse, this, packet, connection.cancellationToken);
                                break;
                            }
                        case CusGroupActions.DeleteRequest:
                            {
                                if (OnDeleteRequest == null)
                                    return;
                                var packet = new ConnectionEventArgs<Guid>(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnDeleteRequest, this, packet, connection.cancellationToken);
                                break;
                            }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown so the caller's token still stops the work instead
                    // of the cancellation being logged.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other handler or parsing error is logged and swallowed, so the caller
                    // gets no sign of the failure.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Repeated calls are harmless, because the IsDisposed flag is set first and later calls
        /// return early. Clearing the events releases every subscriber.
        /// </summary>
        public void Dispose()
        {
            {
                try
                {
                    if (IsDisposed)
                        return;
                    else
                        IsDisposed = true;
                    if (OnReadRequest != null)
                        OnReadRequest = null;
                    if (OnReadResponse != null)
                        OnReadResponse = null;
                    if (OnSaveRequest != null)
                        OnSaveRequest = null;
                    if (OnSaveResponse != null)
                        OnSaveResponse = null;
                    if (OnDeleteRequest != null)
                        OnDeleteRequest = null;
                    if (OnSync != null)
                        OnSync = null;
                    if (OnDeleteRequest != null)
                        OnDeleteRequest = null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Left out of JSON output.
        /// </summary>
        [JsonIgnore]
        public string SettingData { get; set; }
        public Guid MoeinDefaultGuid { get; set; }
        public Guid TafsilGroupGuid { get; set; }
        /// <summary>
        /// An alias of TafsilGroupGuid with no storage of its own, so writing either property
        /// changes both.
        /// </summary>
        [Obsolete]
        public Guid TafsilLevelGuid { get => TafsilGroupGuid; set => TafsilGroupGuid = value; }
        /// <summary>
        /// Left out of both XML and JSON, so a deserialized copy starts with IsDisposed set to
        /// false.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; } = false;
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        /// <summary>
        /// Name and Description start as empty strings rather than null; Name appears in the
        /// save-request debug text.
        /// </summary>
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        /// <summary>
        /// The attribute gives the same default as the initializer, true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid Guid { get; set; } = Guid.Empty;
        public int MoeinDefaultId { get; set; } = 9;
        public string HostRefrenced { get; set; }
    }
}

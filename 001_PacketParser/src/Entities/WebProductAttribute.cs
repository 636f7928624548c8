/*
 * Carries product attribute records over the packet protocol. Static Generate methods wrap
 * attribute lists, save results, Guids or a read query into packets of type WebProductAttribute,
 * each tagged with an action code. An instance acting as a receiver routes incoming packets by
 * that action code to the matching event. Each generator and the dispatcher run inside a monitor
 * scope and log failures through WebErrorLog. A read request built here carries its query as the
 * second argument, which DataReceived parses back. Dispose clears every handler and marks the
 * instance, after which DataReceived refuses work.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser;
namespace PacketParser.Entities
{
    [Serializable]
    public class WebProductAttribute : Serializable<WebProductAttribute>, IProductAttribute, IReceiver
    {
        /// <summary>
        /// Raised for a ReadRequest packet, with arguments parsed from the packet's second argument
        /// and the connection details attached afterwards.
        /// </summary>
        public event Func<object, ProductAttributeReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebProductAttribute>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebProductAttribute>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        /// <summary>
        /// When subscribed, this is raised instead of OnReadResponse for synced read responses;
        /// otherwise synced responses go to OnReadResponse.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebProductAttribute>, Task> OnSync;
        /// <summary>
        /// The payload of a delete request is a set of attribute Guids, not whole attributes.
        /// </summary>
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;

        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        /// <summary>
        /// A runtime-only flag kept out of XML and JSON, so serialized copies do not carry it.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Builds save-request packets for the given attributes in the given partition. Null or
        /// empty input throws NullReferenceException, which, like any failure here, is logged and
        /// rethrown to the caller.
        /// </summary>
        public static  List<Packet> GenerateSaveRequest(IEnumerable<WebProductAttribute> webProductAttribute, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (webProductAttribute == null || !webProductAttribute.Any())
                        throw new NullReferenceException();
                    return webProductAttribute?.GeneratePackets(PacketType.WebProductAttribute, (short)WebProductAttributeActions.SaveRequest, partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Packs save results into SaveResponse packets without a partition argument. Null or empty
        /// input throws, and failures are logged and rethrown.
        /// </summary>
        public static  List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (responses == null || responses.Count() <= 0)
                        throw new NullReferenceException();
                    return responses?.GeneratePackets(PacketType.WebProductAttribute, (short)WebProductAttributeActions.SaveResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a single read-request packet that asks for attributes by modification time. Index
        /// 0 of the argument array holds the action code as text, and index 1 holds the serialized
        /// ProductAttributeReadEventArgs, which DataReceived reads back with FromJson.
        /// </summary>
        public static  Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>
                    {
                        ((short) WebProductAttributeActions.ReadRequest).ToString(),
                        (new ProductAttributeReadEventArgs {Modified = modified}).ToString()
                    };
                    return new Packet(packetType: PacketType.WebProductAttribute, packetActions: (short)WebProductAttributeActions.ReadRequest, args: args.ToArray(), lifespanLimit: 300000);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Builds read-response packets that are flagged as sync or not and marked as
        /// transmission-managed. Unlike the save generators, a failure inside the try is logged and
        /// returns null, so callers must handle a null list.
        /// </summary>
        public static  List<Packet> GenerateReadResponse(IEnumerable<WebProductAttribute> WebProductAttributes, bool isSync, int partition)
        {
            // A null or empty list throws here, before the try, so this case reaches the caller
            // without being logged.
            if (WebProductAttributes == null || WebProductAttributes.Count() <= 0)
                throw new NullReferenceException();
            using (new JaegerMonitor())
            {
                try
                {
                    if (WebProductAttributes == null || WebProductAttributes.Count() <= 0)
                        throw new NullReferenceException();
                    return WebProductAttributes?.GeneratePackets(PacketType.WebProductAttribute, (short)WebProductAttributeActions.ReadResponse, isSync: isSync, partitionId: partition, transmissionManaged: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds transmission-managed delete-request packets from attribute Guids. Empty input and
        /// other failures are logged and return null instead of throwing.
        /// </summary>
        public static  List<Packet> GenerateDeleteRequest(IEnumerable<Guid> WebProductAttribute)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (WebProductAttribute == null || WebProductAttribute.Count() <= 0)
                        throw new NullReferenceException();
                    return WebProductAttribute?.GeneratePackets(PacketType.WebProductAttribute, (short)WebProductAttributeActions.DeleteRequest, transmissionManaged: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Entry point for incoming packets. The packet's action code picks one event, whose
        /// handlers are awaited with the connection's cancellation token. Codes outside the five
        /// handled actions do nothing. Cancellation propagates to the caller, while any other
        /// exception, including one thrown by a handler, is logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // Disposal clears the events, so every case would simply return; the call is refused
            // outright instead.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (new JaegerMonitor())
            {
                try
                {
                    switch ((WebProductAttributeActions)pack.PacketActions)
                    {
                        case WebProductAttributeActions.SaveRequest:
                            // With no subscriber there is nothing to deliver, so the packet is
                            // left unhandled and no event args are built.
                            if (OnSaveRequest == null)
                                return;
                            ConnectionEventArgs<WebProductAttribute> eSave = new ConnectionEventArgs<WebProductAttribute>(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, eSave, connection.cancellationToken);
                            break;

                        case WebProductAttributeActions.SaveResponse:
                            if (OnSaveResponse == null)
                                return;
                            SaveResponseEventArgs eSaveResponse = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, eSaveResponse, connection.cancellationToken);
                            break;

                        case WebProductAttributeActions.ReadRequest:
                            if (OnReadRequest == null)
                                return;
                            // The query comes from the second packet argument, matching the layout
                            // GenerateReadRequest writes. The connection details are set on the
                            // deserialized object because the packet does not carry them.
                            ProductAttributeReadEventArgs eReadRequest = pack.Args[1].FromJson<ProductAttributeReadEventArgs>();
                            eReadRequest.ConnectionUniqueId = ConnectionUniqueId;
                            eReadRequest.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, eReadRequest, connection.cancellationToken);
                            break;

                        case WebProductAttributeActions.ReadResponse:
                            // Skipped only when neither OnReadResponse nor OnSync has subscribers.
                            if (OnReadResponse == null && OnSync == null)
                                return;
                            ConnectionEventArgs<WebProductAttribute> eReadResponse = new ConnectionEventArgs<WebProductAttribute>(pack, ConnectionUniqueId, connection);
                            // Synced packets prefer OnSync and fall back to OnReadResponse, while
                            // non-synced packets go only to OnReadResponse. For example, with only
                            // OnSync subscribed, a non-synced response raises nothing.
                            if (pack.IsSynced)
                            {
                                if (OnSync != null)
                                    await Utilities.RaiseEvent(OnSync, this, eReadResponse, connection.cancellationToken);
                                else if (OnReadResponse != null)
                                    await Utilities.RaiseEvent(OnReadResponse, this, eReadResponse, connection.cancellationToken);
                            }
                            else if (OnReadResponse != null)
                                await Utilities.RaiseEvent(OnReadResponse, this, eReadResponse, connection.cancellationToken);
                            break;

                        case WebProductAttributeActions.DeleteRequest:
                            if (OnDeleteRequest == null)
                                return;
                            ConnectionEventArgs<Guid> e = new ConnectionEventArgs<Guid>(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnDeleteRequest, this, e, connection.cancellationToken);
                            break;
                    }
                }
                catch (OperationCanceledException) {
                      // Cancellation is rethrown so the caller sees that the token was honoured,
                      // rather than having it logged as an error.
                      throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Casting a short to the enum does not throw, and ToString turns an undefined value such
        /// as 99 into "99".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try { return ((WebProductAttributeActions)action).ToString(); }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex); return $"Error({action})";
            }
        }
        /// <summary>
        /// Returns the display name of the action via GetDisplay. If that throws, the error is
        /// logged and "Error(n)" is returned, for example "Error(7)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try { return ((WebProductAttributeActions)action).GetDisplay(); }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex); return $"Error({action})";
            }
        }

        /// <summary>
        /// A second call returns at once because the flag is set before the handlers are cleared.
        /// Clearing every event drops this receiver's references to subscribers, and later
        /// DataReceived calls throw ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;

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
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }

}

/*
 * Models a WebTafsil record and moves it across the packet layer in both directions. The static
 * Generate* methods turn records, save results or Guids into Packet lists tagged PacketType.Tafsil
 * and a HesabTafsilActions code. An instance that receives packets gets them through DataReceived,
 * which reads the action code and raises the matching one of six async events. Dispose marks the
 * instance and drops every subscriber, and after that DataReceived refuses further packets.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebTafsil : Serializable<WebTafsil>, ITafsil
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public long Code { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }
        public bool System { get; set; }
        public Guid TafsilGroupGuid { get; set; }
        public HesabType HType { get; set; }
        [Obsolete]
        public decimal Account { get; set; }
        public DateTime DateM { get; set; }
        public int HID { get; set; }
        public int HTreeID { get; set; }
        public string SerializedData { get; set; }

        public DateTime Modified { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public decimal SumAghsat { get; set; }
        public List<byte> GardeshHesab { get; set; }

        /// <summary>
        /// Write-once alias for TafsilGroupGuid. The setter assigns only when the incoming value is
        /// non-empty and the group Guid is still empty. For example, with the group empty, setting
        /// X stores X; a later set to Y is ignored; setting Guid.Empty never clears it.
        /// </summary>
        public Guid TafsilLevelGuid
        {
            get
            {
                return TafsilGroupGuid;
            }
            set
            {
                if (value != Guid.Empty && this.TafsilGroupGuid == Guid.Empty)
                {
                    this.TafsilGroupGuid = value;
                }
            }
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any code that reads or writes this property
        /// fails to compile; only reflection-based serializers can still reach it.
        /// </summary>
        [Obsolete("", true)]
        public List<WebGardeshTafsili> Gardesh { get; set; }
        public List<Guid> RelatedMoeinGuidList { get; set; }

        /// <summary>
        /// Left out of both XML and JSON serialization, so a deserialized copy always starts as not
        /// disposed.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        public int Version { get;set; }
        public int ClientVerion { get; set; }

        public bool IsSpecial { get; set; }
        public short DepId { get; set; }

        /// <summary>
        /// Handlers return Task so DataReceived can await them through Utilities.RaiseEvent with
        /// the connection's cancellation token.
        /// </summary>
        public event Func<object, HesabTafsilReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebTafsil>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebTafsil>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebTafsil>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;

        /// <summary>
        /// Null or empty input throws a NullReferenceException inside the try. The catch logs it
        /// and rethrows, so callers see the exception rather than a null list.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTafsil> tafsils, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (tafsils == null || !tafsils.Any())
                        throw new NullReferenceException();
                    // Each record is formatted as "Guid/Name" for the debug text attached to the
                    // generated packets.
                    string description = Utilities.GenerateDebugDescription(tafsils.Select(p => $"{p.Guid}/{p.Name}"), 5);
                    return tafsils?.GeneratePackets(PacketType.Tafsil, (short)HesabTafsilActions.SaveRequest, debugDescription: description, partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as GenerateSaveRequest: empty input is logged and rethrown.
        /// This method passes no partitionId and describes each response by its Guid, result status
        /// and message.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (responses == null || responses.Count() <= 0)
                        throw new NullReferenceException();
                    string description = Utilities.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"), 5);
                    return responses?.GeneratePackets(PacketType.Tafsil, (short)HesabTafsilActions.SaveResponse, debugDescription: description);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Builds a single packet, not a list. Args[0] holds the numeric action code and Args[1]
        /// holds the serialized read arguments carrying the modified timestamp. DataReceived reads
        /// that second slot when it handles ReadRequest.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    List<string> args = new List<string>();
                    args.Add(((short)HesabTafsilActions.ReadRequest).ToString());
                    HesabMoeinReadEventArgs req = new HesabMoeinReadEventArgs() { Modified = modified };
                    args.Add(req.ToString());
                    var pack = new Packet(PacketType.Tafsil, (short)HesabTafsilActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
                    return pack;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Null or empty input is checked before the try, so that exception reaches the caller
        /// unlogged. Any failure raised inside the try is logged and returns null, so callers must
        /// handle both a throw and a null result.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebTafsil> tafsils, bool isSync, int partitionId)
        {
            if (tafsils == null || tafsils.Count() <= 0)
                throw new NullReferenceException();
            using (new JaegerMonitor())
            {
                try
                {
                    if (tafsils == null || tafsils.Count() <= 0)
                        throw new NullReferenceException();
                    return tafsils?.GeneratePackets(PacketType.Tafsil, (short)HesabTafsilActions.ReadResponse, isSync: isSync, partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Unlike the save builders, this method swallows everything, including the empty-input
        /// exception. Null or empty input is logged and yields null instead of throwing.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> tafsils)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (tafsils == null || tafsils.Count() <= 0)
                        throw new NullReferenceException();
                    return tafsils?.GeneratePackets(PacketType.Tafsil, (short)HesabTafsilActions.DeleteRequest, null, false, null, 0, true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Casting any short to the enum never throws by itself. The catch only covers failures
        /// from ToString and returns "Error(n)" text, for example "Error(7)".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                HesabTafsilActions act = (HesabTafsilActions)action;
                return act.ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }
        /// <summary>
        /// Returns the display text of the action through GetDisplay. Any exception is logged and
        /// replaced by the same "Error(n)" text as GetPacketActionEnumName.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((HesabTafsilActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        /// <summary>
        /// Entry point for incoming Tafsil packets. Disposed instances throw
        /// ObjectDisposedException before anything else runs.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using var monitor = new JaegerMonitor();
            try
            {
                // Each case returns early when nobody subscribes to its event, so no event-args
                // object is built for an unwanted packet. Action codes without a case fall through
                // silently.
                switch ((HesabTafsilActions)pack.PacketActions)
                {
                    case HesabTafsilActions.SaveRequest:
                        if (OnSaveRequest == null)
                            return;
                        var args = new ConnectionEventArgs<WebTafsil>(pack, ConnectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken);
                        break;
                    case HesabTafsilActions.SaveResponse:
                        if (OnSaveResponse == null)
                            return;
                        var saveresponseargs = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, saveresponseargs, connection.cancellationToken);
                        break;
                    // Unlike the other cases, the arguments here are deserialized from
                    // pack.Args[1] rather than built from the packet. The connection id and
                    // connection are then attached by hand.
                    case HesabTafsilActions.ReadRequest:
                        if (OnReadRequest == null)
                            return;
                        var readargs = Json.FromJson<HesabTafsilReadEventArgs>(pack.Args[1]);
                        readargs.ConnectionUniqueId = ConnectionUniqueId;
                        readargs.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, readargs, connection.cancellationToken);
                        break;
                    // Routes on pack.IsSynced: synced packets go to OnSync, unsynced ones go to
                    // OnReadResponse. When only the other event has a subscriber, the packet
                    // passes the early check but is dropped without raising anything.
                    case HesabTafsilActions.ReadResponse:
                        if (OnReadResponse == null && OnSync == null)
                            return;
                        var readresponseargs = new ConnectionEventArgs<WebTafsil>(pack, ConnectionUniqueId, connection);
                        if (pack.IsSynced && OnSync != null)
                            await Utilities.RaiseEvent(OnSync, this, readresponseargs, connection.cancellationToken);
                        else if (!pack.IsSynced && OnReadResponse != null)
                            await Utilities.RaiseEvent(OnReadResponse, this, readresponseargs, connection.cancellationToken);
                        break;

                    case HesabTafsilActions.DeleteRequest:
                        if (OnDeleteRequest == null)
                            return;
                        var delrequestargs = new ConnectionEventArgs<Guid>(pack, ConnectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnDeleteRequest, this, delrequestargs, connection.cancellationToken);
                        break;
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

        /// <summary>
        /// Idempotent: a second call returns immediately. IsDisposed is set before the events are
        /// cleared, so DataReceived calls that start during disposal already throw. Clearing the
        /// events releases the references this instance holds to its subscribers.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
                if (OnDeleteRequest != null)
                {
                    OnDeleteRequest = null;
                }
                if (OnSync != null)
                {
                    OnSync = null;
                }
                if (OnDeleteRequest != null)
                {
                    OnDeleteRequest = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}

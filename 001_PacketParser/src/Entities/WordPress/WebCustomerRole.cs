/*
 * Describes a customer role and also routes and builds the packets that read, save, sync and reset
 * customer roles. Incoming packets enter through DataReceived, which casts the packet's action
 * code to CustomerRoleActions and raises one of five async events with the connection's
 * cancellation token. The static Generate methods build the outgoing side: one read-request packet
 * with a modified-since value, and packet lists for read responses, save requests, save responses
 * and resets, built through GeneratePackets. Dispose sets IsDisposed and clears every event, after
 * which DataReceived throws ObjectDisposedException.
 */
using Newtonsoft.Json;
using PacketParser;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities.WordPress
{
    public class WebCustomerRole : Serializable<WebCustomerRole>, Interfaces.Accounting.ICustomerRole
    {
        #region Fields
        /// <summary>
        /// Kept out of XML and JSON output, and only Dispose can set it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed
        {
            get; private set;
        }
        #region Interfaces.IHasModified
        public DateTime Modified { get; set; }
        #endregion
        #region Interfaces.IHasStatus
        public bool Status { get; set; }
        #endregion
        #region Interfaces.IHasGuid
        public Guid Guid { get; set; }
        #endregion
        public string WordPressName { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Dictionary<string, string> MetaData { get; set; }
        public EnPriceType PriceType { get; set; }
        #endregion

        #region Events
        /// <summary>
        /// Unlike the other events, its arguments are deserialized from the packet payload rather
        /// than built from the packet itself.
        /// </summary>
        public event Func<object, CusTitleReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCustomerRole>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebCustomerRole>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCustomerRole>, Task> OnSync;
        #endregion

        public ServerStatusForClient ServerStatus
        {
            get; set;
        }
        #region IDeliverableEntity
        public DateTime? DeliveryDate
        {
            get; set;
        }
        public int DeliveryId
        {
            get; set;
        }
        public string DeliveryMessage
        {
            get; set;
        }
        public string DeliveryShortMessage
        {
            get; set;
        }
        public string HostRefrenced
        {
            get; set;
        }
        #endregion

        #region IReceiver

        /// <summary>
        /// Raises at most one event per packet; an action code missing from the switch, such as
        /// Reset, raises nothing. Cancellation is rethrown to the caller, while any other exception
        /// from the parsing or the handlers is logged and swallowed.
        /// </summary>
        public async Task DataReceived(
            Packet pack,
            string ConnectionUniqueId,
            ConnectionData connection
            )
        {
            #region Fields
            // This check sits outside the try, so a packet that arrives after Dispose throws to
            // the caller instead of being logged by the catch below.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The using declaration keeps the monitor alive until the method returns, so it covers
            // the awaited handlers too.
            using var monitor = new JaegerMonitor();
            #endregion
            try
            {
                switch ((CustomerRoleActions)pack.PacketActions)
                {
                    case CustomerRoleActions.SaveRequest:
                        {
                            var args = new ConnectionEventArgs<WebCustomerRole>(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    case CustomerRoleActions.SaveResponse:
                        {
                            var responses = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, responses, connection.cancellationToken);
                            break;
                        }
                    case CustomerRoleActions.ReadRequest:
                        {
                            // GenerateReadRequest puts the action code at Args[0] and the request
                            // arguments at Args[1]; this reads index 1 back as JSON, and the
                            // connection fields are then overwritten with the live values.
                            var args = Json.FromJson<CusTitleReadEventArgs>(pack.Args[1]);
                            args.ConnectionUniqueId = ConnectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                            break;
                        }
                    case CustomerRoleActions.ReadResponse:
                        {
                            var args = new ConnectionEventArgs<WebCustomerRole>(pack, ConnectionUniqueId, connection);
                            // Both cases share the ReadResponse action, and only the packet's
                            // IsSynced flag decides between OnSync and OnReadResponse.
                            if (pack.IsSynced) await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                            else await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                            break;
                        }
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        /// <summary>
        /// Returns the enum member name, for example "SaveRequest"; for a number with no matching
        /// member, Enum.ToString returns the number itself as text.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            return ((CustomerRoleActions)action).ToString();
        }
        public string GetPacketActionName(short action)
        {
            return Utilities.GetDisplay((CustomerRoleActions)action);
        }
        #endregion

        #region Methods
        /// <summary>
        /// A second call returns at the IsDisposed check. Nulling the events drops all subscribers,
        /// so handlers stop being reachable through this object. Errors are logged with Serilog and
        /// not rethrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
            }
            catch (Exception ex) { Serilog.Log.Error(ex, ""); }
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Each call makes one packet with a new Guid, so two requests for the same date are still
        /// distinct. Args carry the action code first and the serialized CusTitleReadEventArgs
        /// second, which is the layout DataReceived expects. Failures are logged and then rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                return new Packet(
                    PacketType.CustomerRole,
                    (short)CustomerRoleActions.ReadRequest,
                    null,
                    new List<string>() {
                        ((short)CustomerRoleActions.ReadRequest).ToString(),
                        new CusTitleReadEventArgs (){ Modified = modified, }.ToString(),
                    }.ToArray(),
                    0,
                    1,
                    Guid.NewGuid());
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        /// <summary>
        /// A null or empty input throws NullReferenceException before the try, so it reaches the
        /// caller unlogged. A failure inside the try is logged, and the method returns null instead
        /// of throwing. Count() may enumerate the sequence.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebCustomerRole> items, bool isSync)
        {
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var monitor = new JaegerMonitor();
            try
            {
                if (items == null || items.Count() <= 0) throw new NullReferenceException();
                return items.GeneratePackets(PacketType.CustomerRole, (short)CustomerRoleActions.ReadResponse, null, isSync, null, 0, true);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
        /// <summary>
        /// Null or empty input throws inside the try, so it is logged and rethrown. Each role is
        /// formatted as "Guid/Name", for example a role named Retail gives "&lt;guid&gt;/Retail".
        /// These strings go to GenerateDebugDescription, and its result is attached as the packet
        /// description. partitionId is passed through to GeneratePackets unchanged.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(
            IEnumerable<WebCustomerRole> titles,
            int partitionId = 0
            )
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (titles == null || !titles.Any()) throw new NullReferenceException();
                string description = Utilities.GenerateDebugDescription(
                    titles.Select(p => string.Format("{0}/{1}", p.Guid, p.Name)), 5);
                return titles?.GeneratePackets(
                    PacketType.CustomerRole,
                    (short)CustomerRoleActions.SaveRequest,
                    null,
                    false,
                    null,
                    partitionId,
                    false,
                    description);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        /// <summary>
        /// Each response is formatted as "Guid:&lt;guid&gt;/Success:&lt;status&gt;/&lt;message&gt;"
        /// for the debug description. Null or empty input is logged and rethrown like the other
        /// generators.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (responses == null || responses.Count() <= 0) throw new NullReferenceException();
                var description = Utilities.GenerateDebugDescription(
                    responses.Select(p => string.Format("Guid:{0}/Success:{1}/{2}", p.Guid, p.SaveResultStatus, p.Message)), 5);
                return responses?.GeneratePackets(
                    PacketType.CustomerRole,
                    (short)CustomerRoleActions.SaveResponse,
                    null,
                    false,
                    null,
                    0,
                    false,
                    description);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        /// <summary>
        /// There is no input check here: a null sequence returns null through the ?. operator
        /// instead of throwing.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebCustomerRole> titles)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                return titles?.GeneratePackets(PacketType.CustomerRole, (short)CustomerRoleActions.Reset, null, false, null, 0, true);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        #endregion
    }
}
